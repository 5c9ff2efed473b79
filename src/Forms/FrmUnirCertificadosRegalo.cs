using System;
using System.Linq;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmUnirCertificadosRegalo : Form
    {
        private CtrlCertificados ctrlCertificados = new CtrlCertificados();

        public FrmUnirCertificadosRegalo()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string bandaOrigen = txtOrigen.Text.Trim();
            string bandaDestino = txtDestino.Text.Trim();
            if (bandaOrigen == string.Empty || bandaDestino == string.Empty)
            {
                MetodosGenerales.MensajeAdvertencia("Deslice los dos certificados de regalo", false, this);
                return;
            }

            if (string.Equals(bandaOrigen, bandaDestino, StringComparison.OrdinalIgnoreCase))
            {
                MetodosGenerales.MensajeAdvertencia("Los certificados de regalo deben ser distintos", false, this);
                return;
            }

            var origen = ctrlCertificados.ObtenerValtanex(bandaOrigen).FirstOrDefault();
            var destino = ctrlCertificados.ObtenerValtanex(bandaDestino).FirstOrDefault();
            if (origen == null || destino == null)
            {
                MetodosGenerales.MensajeAdvertencia("Certificado de regalo no encontrado", false, this);
                return;
            }

            if (origen.Valor <= 0)
            {
                MetodosGenerales.MensajeAdvertencia("El certificado de origen no tiene saldo", false, this);
                return;
            }

            if (!ctrlCertificados.ActualizarValtanex(origen.IdCertificado, origen.Valor, 2) ||
                !ctrlCertificados.ActualizarValtanex(destino.IdCertificado, origen.Valor, 1))
            {
                MetodosGenerales.MensajeError("No se pudieron unir los certificados de regalo", false, this);
                return;
            }

            MetodosGenerales.MensajeInformacion($"Certificados unidos exitosamente. Nuevo saldo: ${destino.Valor + origen.Valor:N2}", false, this);
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

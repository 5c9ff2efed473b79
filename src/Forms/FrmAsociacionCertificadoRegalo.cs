using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.DTOs;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmAsociacionCertificadoRegalo : Form
    {
        private CtrlCertificados ctrlCertificados = new CtrlCertificados();
        private CtrlCertificadosRegaloMinutas ctrlCertificadosRegaloMinutas = new CtrlCertificadosRegaloMinutas();
        private Certificados certificado;

        public DocumentoVenta DocumentoVenta { get; set; }
        public string RutaXML { get; set; }
        public int Sala { get; set; }
        public int Mesa { get; set; }
        public int CodCliente { get; set; }
        public SucursalValtanex SucursalValtanex { get; set; }

        public FrmAsociacionCertificadoRegalo()
        {
            InitializeComponent();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            certificado = ctrlCertificados.ObtenerValtanex(txtBanda.Text.Trim()).FirstOrDefault();
            if (certificado == null)
            {
                lblSaldo.Text = string.Empty;
                MetodosGenerales.MensajeAdvertencia("Certificado de regalo no encontrado", false, this);
                return;
            }

            lblSaldo.Text = $"SALDO: ${certificado.Valor:N2}";
            txtMonto.Text = certificado.Valor.ToString("F2", CultureInfo.InvariantCulture);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            decimal monto;
            if (certificado == null)
            {
                MetodosGenerales.MensajeAdvertencia("Deslice el certificado de regalo", false, this);
                return;
            }

            if (!decimal.TryParse(txtMonto.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out monto) || monto <= 0 || monto > certificado.Valor)
            {
                MetodosGenerales.MensajeAdvertencia("El monto debe ser mayor a cero y no exceder el saldo del certificado", false, this);
                return;
            }

            var certificadoMinuta = new CertificadosRegaloMinutas { IdCertificadoRegalo = certificado.IdCertificado, IdTipoTransaccion = 2, Monto = monto, Saldo = certificado.Valor - monto };
            if (ctrlCertificadosRegaloMinutas.InsertarMinuta(certificadoMinuta, DocumentoVenta) <= 0)
            {
                MetodosGenerales.MensajeError("Error al asociar el certificado de regalo a la minuta", false, this);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

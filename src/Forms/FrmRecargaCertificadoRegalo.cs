using System;
using System.Linq;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmRecargaCertificadoRegalo : Form
    {
        private CtrlCertificados ctrlCertificados = new CtrlCertificados();
        private CtrlCertificadosRegaloMinutas ctrlCertificadosRegaloMinutas = new CtrlCertificadosRegaloMinutas();

        public int Correlativo { get; set; }
        public int Total { get; set; }
        public string RutaXML { get; set; }
        public DocumentoVenta DocumentoVenta { get; set; }
        public TiquetsLin CertificadoRegaloMinutaLin { get; set; }

        public FrmRecargaCertificadoRegalo()
        {
            InitializeComponent();
        }

        private decimal Monto
        {
            get { return (decimal)(CertificadoRegaloMinutaLin.PrecioIVA * CertificadoRegaloMinutaLin.Unidades); }
        }

        private void FrmRecargaCertificadoRegalo_Load(object sender, EventArgs e)
        {
            lblTitulo.Text = $"RECARGA CERTIFICADO {Correlativo} DE {Total}";
            lblMonto.Text = $"{CertificadoRegaloMinutaLin.Descripcion}: ${Monto:N2}";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtBanda.Text.Trim() == string.Empty)
            {
                MetodosGenerales.MensajeAdvertencia("Deslice el certificado de regalo", false, this);
                return;
            }

            var certificado = ctrlCertificados.ObtenerValtanex(txtBanda.Text.Trim()).FirstOrDefault();
            if (certificado == null)
            {
                MetodosGenerales.MensajeAdvertencia("Certificado de regalo no encontrado", false, this);
                return;
            }

            if (!ctrlCertificados.ActualizarValtanex(certificado.IdCertificado, Monto, 1))
            {
                MetodosGenerales.MensajeError("No se pudo recargar el certificado de regalo", false, this);
                return;
            }

            ctrlCertificadosRegaloMinutas.InsertarTiquet(new CertificadosRegaloMinutas
            {
                IdCertificadoRegalo = certificado.IdCertificado,
                IdTipoTransaccion = 1,
                Monto = Monto
            }, DocumentoVenta);
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

/*
 * Shows the balance of a gift certificate whose code is swiped into a masked text box. The search
 * requires non-empty trimmed input, looks the code up through CtrlCertificados, and shows the
 * first match's id and value. Closing returns Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmConsultaCertificadoRegalo : Form
    {
        private CtrlCertificados ctrlCertificados = new CtrlCertificados();

        public FrmConsultaCertificadoRegalo()
        {
            InitializeComponent();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Cleared first so that an empty input or a failed lookup does not leave the previous
            // certificate's balance on screen.
            lblSaldo.Text = string.Empty;
            if (txtBanda.Text.Trim() == string.Empty)
            {
                MetodosGenerales.MensajeAdvertencia("Deslice el certificado de regalo", false, this);
                return;
            }

            // Only the first match is shown, and FirstOrDefault yields null when nothing matches.
            var certificado = ctrlCertificados.ObtenerValtanex(txtBanda.Text.Trim()).FirstOrDefault();
            if (certificado == null)
            {
                MetodosGenerales.MensajeAdvertencia("Certificado de regalo no encontrado", false, this);
                return;
            }

            // N2 gives two decimals in the current culture, so 1234.5 shows as 1,234.50 under an
            // en-US culture.
            lblSaldo.Text = $"CERTIFICADO {certificado.IdCertificado}: SALDO ${certificado.Valor:N2}";
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

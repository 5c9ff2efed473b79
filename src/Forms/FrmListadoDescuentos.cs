/*
 * Lists discount reasons loaded when the form opens and applies the selected one to
 * DocumentoVenta. Accepting requires a current row in the binding source. It awaits
 * CtrlMotivosDescuento.AplicarAsync with the reason's IdMotivo, then closes with OK. Cancelling
 * returns Cancel without applying anything.
 */
using System;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmListadoDescuentos : Form
    {
        private CtrlMotivosDescuento ctrlMotivosDescuento = new CtrlMotivosDescuento();

        public DocumentoVenta DocumentoVenta { get; set; }
        public string RutaXML { get; set; }
        public int Sala { get; set; }
        public int Mesa { get; set; }
        public int CodCliente { get; set; }

        public FrmListadoDescuentos()
        {
            InitializeComponent();
        }

        private void FrmListadoDescuentos_Load(object sender, EventArgs e)
        {
            // Loading in the Load event fills the grid before the user can press Apply.
            bsDatos.DataSource = ctrlMotivosDescuento.Obtener();
        }

        private async void btnAceptar_Click(object sender, EventArgs e)
        {
            var motivo = bsDatos.Current as MotivosDescuento;
            if (motivo == null)
            {
                MetodosGenerales.MensajeAdvertencia("Seleccione un motivo de descuento", false, this);
                return;
            }

            // The form closes with OK once the awaited apply finishes; no result from it is
            // examined here.
            await ctrlMotivosDescuento.AplicarAsync(DocumentoVenta, motivo.IdMotivo);
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

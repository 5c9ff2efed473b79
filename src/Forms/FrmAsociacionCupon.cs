using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmAsociacionCupon : Form
    {
        private CtrlCupon ctrlCupon = new CtrlCupon();
        private CtrlCuponesDescuento ctrlCuponesDescuento = new CtrlCuponesDescuento();

        public DocumentoVenta DocumentoVenta { get; set; }
        public string RutaXML { get; set; }
        public int Sala { get; set; }
        public int Mesa { get; set; }
        public int CodCliente { get; set; }

        public FrmAsociacionCupon()
        {
            InitializeComponent();
        }

        private async void btnAceptar_Click(object sender, EventArgs e)
        {
            string codigo = txtCupon.Text.Trim();
            var cupon = (await ctrlCuponesDescuento.ObtenerAsync(codigo, MetodosGenerales.ObtenerFO(), DateTime.Now)).FirstOrDefault();
            if (cupon == null)
            {
                MetodosGenerales.MensajeAdvertencia("Cupón no encontrado o fuera de vigencia", false, this);
                return;
            }

            lblCupon.Text = cupon.Nombre + ": " + cupon.Descripcion;
            List<Validaciones> lstValidaciones = new List<Validaciones>();
            if (!ctrlCupon.Insertar(DocumentoVenta, codigo, ref lstValidaciones))
            {
                if (lstValidaciones.Count > 0)
                {
                    MetodosGenerales.MensajeAdvertencia(lstValidaciones[0].Mensaje, false, this);
                }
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

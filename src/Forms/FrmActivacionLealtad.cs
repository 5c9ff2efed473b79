using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmActivacionLealtad : Form
    {
        private CtrlMembresias ctrlMembresias = new CtrlMembresias();
        private CtrlVentas ctrlVentas = new CtrlVentas();

        public FrmActivacionLealtad()
        {
            InitializeComponent();
            MetodosGenerales.InicializarParametros(false);
        }

        private void FrmActivacionLealtad_Load(object sender, EventArgs e)
        {
            List<Ventas> lstVentas = new List<Ventas>();
            ctrlVentas.Obtener(ParametrosGenerales.IdSucursal, ref lstVentas);
            bsVentas.DataSource = lstVentas;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            List<MembresiasWeb> lstMembresias = new List<MembresiasWeb>();
            lblCliente.Text = string.Empty;
            if (ctrlMembresias.ObtenerWeb(txtMembresia.Text.Trim(), ref lstMembresias))
            {
                lblCliente.Text = lstMembresias[0].nombres + " " + lstMembresias[0].apellidos +
                                  (lstMembresias[0].activo_membresia ? " - ACTIVA" : " - PENDIENTE DE ACTIVAR");
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            var venta = bsVentas.Current as Ventas;
            if (txtMembresia.Text.Trim() == string.Empty)
            {
                MetodosGenerales.MensajeAdvertencia("Ingrese el número de membresía", false, this);
                return;
            }

            if (venta == null)
            {
                MetodosGenerales.MensajeAdvertencia("Seleccione la venta que genera los puntos iniciales", false, this);
                return;
            }

            if (!ctrlMembresias.ActivarWeb(txtMembresia.Text.Trim(), ParametrosGenerales.IdSucursal, venta.Total))
            {
                return;
            }

            MetodosGenerales.MensajeInformacion("Membresía activada exitosamente", false, this);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

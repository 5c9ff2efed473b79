using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmListadoMotivos : Form
    {
        private CtrlMotivos ctrlMotivos = new CtrlMotivos();

        public string TipoMotivo { get; set; }
        public string Observacion { get; set; }
        public int IdMotivo { get; set; }
        public string Motivo { get; set; }
        public bool AplicarTodos { get; set; }

        public FrmListadoMotivos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Método que carga los motivos del tipo indicado (C consumo, otro invitación)
        /// </summary>
        public void CargarDatos()
        {
            List<Motivos> lstMotivos = TipoMotivo == "C" ? ctrlMotivos.ObtenerMotivosConsumo(0) : ctrlMotivos.ObtenerMotivosInvitacion(0);
            bsDatos.DataSource = lstMotivos;
            bsDatos.Position = Math.Max(0, lstMotivos.FindIndex(x => x.IdMotivo == IdMotivo));
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            var motivo = bsDatos.Current as Motivos;
            if (motivo == null)
            {
                MetodosGenerales.MensajeAdvertencia("Seleccione un motivo", false, this);
                return;
            }

            IdMotivo = motivo.IdMotivo;
            Motivo = motivo.Nombre;
            AplicarTodos = chkAplicarTodos.Checked;
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

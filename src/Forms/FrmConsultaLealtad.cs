/*
 * Searches loyalty memberships by a chosen field and binds the results to a grid. From the grid, a
 * selected membership can be opened in FrmActualizacionLealtad. The combo box supplies the field
 * name and the text box the value. A null result is reported as an error, while an empty list is
 * reported as not found and still bound. After a successful update the grid is refreshed in place.
 */
using System;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmConsultaLealtad : Form
    {
        private CtrlMembresiasAPI ctrlMembresiasAPI = new CtrlMembresiasAPI();

        public FrmConsultaLealtad()
        {
            InitializeComponent();
            // Preselecting the first entry ensures cboTipo.Text is never empty when searching.
            cboTipo.SelectedIndex = 0;
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            if (txtBusqueda.Text.Trim() == string.Empty)
            {
                MetodosGenerales.MensajeAdvertencia("Ingrese el dato a buscar", false, this);
                return;
            }

            // The item text is lowercased, so "CELULAR" is sent as "celular".
            var lstMembresias = await ctrlMembresiasAPI.ObtenerBusqueda(cboTipo.Text.ToLower(), txtBusqueda.Text.Trim());
            if (lstMembresias == null)
            {
                MetodosGenerales.MensajeError("Error al consultar la membresía. Por favor reportarlo a Tecnología Informática", false, this);
                return;
            }

            // An empty list is still bound below, so the grid is cleared of earlier results.
            if (lstMembresias.Count == 0)
            {
                MetodosGenerales.MensajeInformacion("Membresía no encontrada, por favor verificar.", false, this);
            }
            bsDatos.DataSource = lstMembresias;
        }

        private void btnActualizar_Click(object sender, EventArgs e)
        {
            var membresia = bsDatos.Current as MembresiasAPI;
            if (membresia == null)
            {
                MetodosGenerales.MensajeAdvertencia("Seleccione una membresía", false, this);
                return;
            }

            using (var frm = new FrmActualizacionLealtad { MembresiaAPI = membresia })
            {
                // This form is hidden while the update dialog is open and shown again whatever the
                // dialog returns.
                Hide();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // ResetBindings(false) makes the grid reread the bound items' values without
                    // rebuilding its columns.
                    bsDatos.ResetBindings(false);
                }
                Show();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

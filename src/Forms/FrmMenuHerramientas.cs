/*
 * Shows a borderless, always-on-top tools menu. The constructor builds the controls, calls
 * MetodosGenerales.InicializarParametros(false) and puts the product version in lblVersion. Each
 * tool button hides this menu, opens its form with ShowDialog, and shows the menu again when that
 * form closes. Omitir ends the application.
 */
using System;
using System.Windows.Forms;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmMenuHerramientas : Form
    {
        public FrmMenuHerramientas()
        {
            InitializeComponent();
            MetodosGenerales.InicializarParametros(false);
            // Overwrites the designer's placeholder text, so it must follow InitializeComponent,
            // which creates lblVersion.
            lblVersion.Text = "Ver. " + Application.ProductVersion;
        }

        private void btnActivarClienteEstrella_Click(object sender, EventArgs e)
        {
            using (FrmActivacionLealtad frm = new FrmActivacionLealtad())
            {
                // ShowDialog blocks until the tool form closes, so Show runs only afterwards; the
                // using block then disposes that form.
                Hide();
                frm.ShowDialog();
                Show();
            }
        }

        private void btnConsultarClienteEstrella_Click(object sender, EventArgs e)
        {
            using (FrmConsultaLealtad frm = new FrmConsultaLealtad())
            {
                Hide();
                frm.ShowDialog();
                Show();
            }
        }

        private void btnConsultarEmpleado_Click(object sender, EventArgs e)
        {
        }

        private void btnConsultarCertificado_Click(object sender, EventArgs e)
        {
            using (FrmConsultaCertificadoRegalo frm = new FrmConsultaCertificadoRegalo())
            {
                Hide();
                frm.ShowDialog();
                Show();
            }
        }

        private void btnOmitir_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not only this menu.
            Application.Exit();
        }

        private void btnUnirCertificados_Click(object sender, EventArgs e)
        {
            using (FrmUnirCertificadosRegalo frm = new FrmUnirCertificadosRegalo())
            {
                Hide();
                frm.ShowDialog();
                Show();
            }
        }

        private void FrmMenuHerramientas_Load(object sender, EventArgs e)
        {

        }
    }
}

using System;
using System.Windows.Forms;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmTecladoNumerico : Form
    {
        public string Titulo { get; set; }
        public int LargoMinimo { get; set; }
        public int LargoMaximo { get; set; }
        public string ValorEntrada { get; set; }

        public FrmTecladoNumerico()
        {
            InitializeComponent();
        }

        private void FrmTecladoNumerico_Load(object sender, EventArgs e)
        {
            lblTitulo.Text = Titulo;
            txtValor.Text = string.Empty;
        }

        private void btnDigito_Click(object sender, EventArgs e)
        {
            if (txtValor.Text.Length < LargoMaximo)
            {
                txtValor.Text += ((Button)sender).Text;
            }
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            if (txtValor.Text.Length > 0)
            {
                txtValor.Text = txtValor.Text.Substring(0, txtValor.Text.Length - 1);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtValor.Text.Length < LargoMinimo)
            {
                MetodosGenerales.MensajeAdvertencia($"Debe ingresar {LargoMinimo} dígitos", false, this);
                return;
            }

            ValorEntrada = txtValor.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

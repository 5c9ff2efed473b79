using System;
using System.IO;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmAsociacionEmpleado : Form
    {
        private CtrlEmpleados ctrlEmpleados = new CtrlEmpleados();
        private CtrlEmpleadosMinutas ctrlEmpleadosMinutas = new CtrlEmpleadosMinutas();
        private FrmAgregarEmpaques frmAgregarEmpaques;

        public Empleados Empleado { get; set; }
        public DocumentoVenta DocumentoVenta { get; set; }

        public FrmAsociacionEmpleado()
        {
            InitializeComponent();
        }

        private void FrmAsociacionEmpleado_Load(object sender, EventArgs e)
        {
            DocumentoVenta = MetodosGenerales.XMLToEntity<DocumentoVenta>(File.ReadAllText(ParametrosGenerales.RutaXMLTotalizar), "doc");
        }

        private void btnTecladoDui_Click(object sender, EventArgs e)
        {
            var frmTecladoNumerico = new FrmTecladoNumerico { Titulo = "DIGITE EL DUI", LargoMinimo = 9, LargoMaximo = 9 };
            if (frmTecladoNumerico.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var empleado = new Empleados();
            Empleado = null;
            btnAceptar.Enabled = false;
            if (!ctrlEmpleados.Obtener("DUI", frmTecladoNumerico.ValorEntrada, ref empleado))
            {
                lblResultado.Text = "Empleado no encontrado";
                return;
            }

            if (!empleado.Activo)
            {
                lblResultado.Text = "Empleado no se encuentra activo";
                return;
            }

            Empleado = empleado;
            lblResultado.Text = Empleado.Nombres + " " + Empleado.Apellidos;
            btnAceptar.Enabled = true;
        }

        private async void btnAceptar_Click(object sender, EventArgs e)
        {
            if (await ctrlEmpleadosMinutas.InsertarAsync(Empleado, null, DocumentoVenta, "9999", false) <= 0)
            {
                MetodosGenerales.MensajeError("Error al asociar el empleado a la minuta", false, this);
                return;
            }

            frmAgregarEmpaques = new FrmAgregarEmpaques();
            Hide();
            frmAgregarEmpaques.Show();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

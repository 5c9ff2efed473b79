using System;
using System.IO;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmAsociacionLealtad : Form
    {
        private CtrlMembresiasAPI ctrlMembresiasAPI = new CtrlMembresiasAPI();
        private CtrlMembresiasMinutas ctrlMembresiasMinutas = new CtrlMembresiasMinutas();
        private CtrlTarjetaMinutas ctrlTarjetaMinutas = new CtrlTarjetaMinutas();
        private FrmAgregarEmpaques frmAgregarEmpaques;

        public DocumentoVenta DocumentoVenta { get; set; }

        public FrmAsociacionLealtad()
        {
            InitializeComponent();
            cboTipo.SelectedIndex = 0;
        }

        private void FrmAsociacionLealtad_Load(object sender, EventArgs e)
        {
            DocumentoVenta = MetodosGenerales.XMLToEntity<DocumentoVenta>(File.ReadAllText(ParametrosGenerales.RutaXMLTotalizar), "doc");
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            var lstMembresias = await ctrlMembresiasAPI.ObtenerBusqueda(cboTipo.Text.ToLower(), txtBusqueda.Text.Trim());
            if (lstMembresias == null || lstMembresias.Count == 0)
            {
                MetodosGenerales.MensajeInformacion("Membresía no encontrada, por favor verificar.", false, this);
            }
            bsDatos.DataSource = lstMembresias;
        }

        private async void btnAceptar_Click(object sender, EventArgs e)
        {
            var membresia = bsDatos.Current as MembresiasAPI;
            if (membresia == null)
            {
                MetodosGenerales.MensajeAdvertencia("Seleccione una membresía", false, this);
                return;
            }

            if (membresia.Activo != 1 || membresia.ActivoCajero != 1 || membresia.Bloqueado != 0)
            {
                MetodosGenerales.MensajeAdvertencia("La membresía no se encuentra activa", false, this);
                return;
            }

            var token = await ctrlMembresiasAPI.GenerarToken(membresia.Dui, membresia.IdCliente);
            if (token == null || token.PuedeGenerar != 1)
            {
                MetodosGenerales.MensajeError(token?.Mensaje ?? "No se pudo generar el token de la membresía", false, this);
                return;
            }

            var tarjetaMinutas = new TarjetaMinutas { Sala = DocumentoVenta.Sala, Mesa = DocumentoVenta.Mesa, CodCliente = DocumentoVenta.CodCliente, AliasTarjeta = membresia.Membresia };
            if (await ctrlMembresiasMinutas.InsertarAsync(membresia, DocumentoVenta, token.Token) <= 0 || ctrlTarjetaMinutas.Insertar(tarjetaMinutas, 2) <= 0)
            {
                MetodosGenerales.MensajeError("Error al asociar la membresía a la minuta", false, this);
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

using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmNotificacionSms : Form
    {
        private CtrlClientes ctrlClientes = new CtrlClientes();
        private CtrlMinutasCab ctrlMinutasCab = new CtrlMinutasCab();
        private CtrlNotificacionesClienteCab ctrlNotificacionesClienteCab = new CtrlNotificacionesClienteCab();
        private CtrlNotificacionesClienteLin ctrlNotificacionesClienteLin = new CtrlNotificacionesClienteLin();

        public int Sala { get; set; }
        public int Mesa { get; set; }
        public int CodCliente { get; set; }

        public FrmNotificacionSms()
        {
            InitializeComponent();
        }

        private async void btnAceptar_Click(object sender, EventArgs e)
        {
            string nombre = txtNombre.Text.Trim();
            string movil = txtMovil.Text.Trim().Replace("-", "");
            if (nombre == string.Empty)
            {
                MetodosGenerales.MensajeAdvertencia("Debe ingresar el nombre del cliente", false, this);
                return;
            }

            if (!Regex.IsMatch(movil, "^[67][0-9]{7}$"))
            {
                MetodosGenerales.MensajeAdvertencia("Debe ingresar un número de móvil válido", false, this);
                return;
            }

            var minuta = ctrlMinutasCab.Obtener(Sala, Mesa, CodCliente).FirstOrDefault();
            if (minuta == null)
            {
                MetodosGenerales.MensajeError("No se pudo encontrar la minuta", false, this);
                return;
            }

            var cliente = ctrlClientes.Obtener(movil).FirstOrDefault();
            if (cliente == null)
            {
                ctrlClientes.Insertar(nombre, movil);
                cliente = ctrlClientes.Obtener(movil).First();
            }
            else
            {
                ctrlClientes.Actualizar(cliente.IdCliente, nombre, movil);
            }

            ctrlNotificacionesClienteCab.Insertar(cliente.IdCliente, minuta.IdMinuta);
            ctrlNotificacionesClienteLin.Insertar(cliente.IdCliente, minuta.IdMinuta, ParametrosGenerales.MsjPedidoBienvenida);
            if (!await new SmsProvider().SendSms("503" + movil, ParametrosGenerales.MsjPedidoBienvenida))
            {
                MetodosGenerales.MensajeAdvertencia("Ocurrió un error al enviar el SMS", false, this);
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

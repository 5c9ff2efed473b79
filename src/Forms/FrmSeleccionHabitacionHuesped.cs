using System;
using System.Globalization;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmSeleccionHabitacionHuesped : Form
    {
        private CtrlHabitacionHuesped ctrlHabitacionHuesped = new CtrlHabitacionHuesped();

        public double MontoConsumo { get; set; }
        public int RESERVA_ID { get; private set; }
        public int HABITACION_ID { get; private set; }
        public int EMPRESA_CLIENTE_ID { get; private set; }
        public int HUESPED_ID { get; private set; }

        public FrmSeleccionHabitacionHuesped()
        {
            InitializeComponent();
        }

        private void FrmSeleccionHabitacionHuesped_Load(object sender, EventArgs e)
        {
            txtMonto.Text = MontoConsumo.ToString("F2", CultureInfo.InvariantCulture);
            bsHabitaciones.DataSource = ctrlHabitacionHuesped.ObtenerHabitacionReserva();
        }

        private void bsHabitaciones_CurrentChanged(object sender, EventArgs e)
        {
            bsHuespedes.DataSource = (bsHabitaciones.Current as HabitacionReserva)?.lstHuespedesReserva;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            var habitacion = bsHabitaciones.Current as HabitacionReserva;
            var huesped = bsHuespedes.Current as HuespedReserva;
            double monto;
            if (habitacion == null || huesped == null)
            {
                MetodosGenerales.MensajeAdvertencia("Seleccione una habitación y un huésped", false, this);
                return;
            }

            if (!double.TryParse(txtMonto.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out monto) || monto <= 0)
            {
                MetodosGenerales.MensajeAdvertencia("Ingrese un monto de consumo válido", false, this);
                return;
            }

            MontoConsumo = monto;
            RESERVA_ID = habitacion.RESERVA_ID;
            HABITACION_ID = habitacion.HABITACION_ID;
            EMPRESA_CLIENTE_ID = habitacion.EMPRESA_CLIENTE_ID;
            HUESPED_ID = huesped.HUESPED_ID;
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

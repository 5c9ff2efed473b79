/*
 * Links an OKY coupon to a sales document. A search looks the typed code up through the OKY API
 * and keeps the coupon only if its status is "ACTIVE". Accepting requires a kept coupon. It builds
 * a coupon-minute record whose balance and amount both take the coupon's local-currency amount,
 * inserts it against DocumentoVenta, and closes with OK only when the insert reports a positive
 * result.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.DTOs;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmAsociacionOKY : Form
    {
        private CtrlOKYAPI ctrlOKYAPI = new CtrlOKYAPI();
        private CtrlCuponesOKYMinutas ctrlCuponesOKYMinutas = new CtrlCuponesOKYMinutas();
        /// <summary>
        /// Holds the last coupon found with status "ACTIVE". Null means there is nothing to
        /// associate, which btnAceptar_Click checks before building a record.
        /// </summary>
        private CuponesOKY cuponOKY;

        public DocumentoVenta DocumentoVenta { get; set; }
        public string RutaXML { get; set; }
        public int Sala { get; set; }
        public int Mesa { get; set; }
        public int CodCliente { get; set; }

        public FrmAsociacionOKY()
        {
            InitializeComponent();
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            cuponOKY = await ctrlOKYAPI.ObtenerAsync(txtCodigo.Text.Trim());
            if (cuponOKY == null || cuponOKY.Status != "ACTIVE")
            {
                lblCupon.Text = string.Empty;
                MetodosGenerales.MensajeAdvertencia(cuponOKY == null ? "Cupón OKY no encontrado" : "El cupón OKY no está disponible para canje", false, this);
                // Clearing the field means a coupon that was found but is inactive cannot be
                // associated by pressing Accept afterwards.
                cuponOKY = null;
                return;
            }

            lblCupon.Text = $"{cuponOKY.Name}: ${cuponOKY.AmountLocalCurrency}";
        }

        private async void btnAceptar_Click(object sender, EventArgs e)
        {
            if (cuponOKY == null)
            {
                MetodosGenerales.MensajeAdvertencia("Busque el cupón OKY", false, this);
                return;
            }

            // Invariant culture reads "12.50" as 12.50 whatever the machine's decimal separator
            // is. The same value fills both Saldo and Monto.
            var monto = decimal.Parse(cuponOKY.AmountLocalCurrency, CultureInfo.InvariantCulture);
            var cuponMinuta = new CuponesOKYMinutas
            {
                IdCuponOKY = int.Parse(cuponOKY.Id),
                Codigo = cuponOKY.ExchangeCode,
                Nombre = cuponOKY.Name,
                Saldo = monto,
                SKU = cuponOKY.SKU,
                IdTipoTransaccion = 2,
                Monto = monto
            };
            // A result of zero or less counts as failure, and the form stays open so the user can
            // retry. Setting DialogResult on a modal form closes it.
            if (await ctrlCuponesOKYMinutas.InsertarAsync(cuponMinuta, DocumentoVenta) <= 0)
            {
                MetodosGenerales.MensajeError("Error al asociar el cupón OKY a la minuta", false, this);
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

/*
 * Runs the checkout menu that opens before a sale is totalled. The constructor shows only a wait
 * indicator. Load then settles pending employee, loyalty, gift certificate and OKY cancellations,
 * warns about pending fajas, reads the sale document and checks billing requirements, and only
 * then are the options revealed. Load reads Caja and FO from the arqueo XML and DocumentoVenta
 * from the totalizar XML, and every button handler relies on them. Each option opens a modal form
 * over a hidden menu. Omitir, or a configuration with no visible option, hands the sale on to
 * FrmAgregarEmpaques.
 */
using ZalleVel.Controllers;
using ZalleVel.DTOs;
using ZalleVel.Models;
using ZalleVel.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalleVel.Forms
{
    public partial class FrmMenuTotalizar : Form
    {
        /// <summary>
        /// Holds the packaging form opened by Omitir or by Load when no option is visible. That
        /// form is shown modelessly, so this menu stays hidden and is not closed.
        /// </summary>
        private FrmAgregarEmpaques frmAgregarEmpaques;
        public FrmMenuTotalizar()
        {
            InitializeComponent();
            // Loads the ParametrosGenerales flags and paths that the rest of this form reads.
            MetodosGenerales.InicializarParametros(false);
            lblVersion.Text = "Ver. " + Application.ProductVersion;
            picEspera.Visible = true;
            lblEspera.Visible = true;
            // The options and Omitir stay hidden until the finally block of ProcesarAnulaciones
            // reveals them, so no option can be used while cancellations are still being settled.
            flpOpciones.Visible = false;
            btnOmitir.Visible = false;
        }

        public string RutaXML { get; set; }
        public TarjetaMinutas TarjetaMinutas { get; set; }
        public DocumentoVenta DocumentoVenta { get; set; }
        /// <summary>
        /// Starts true, so the gift certificate cancellations at Load are tried without a
        /// connection test. btnCertificado_Click later overwrites this value with a real test
        /// result.
        /// </summary>
        public bool CnxValtanexCentral { get; set; } = true;
        /// <summary>
        /// Caja and FO stay 0 until LeerXMLArqueo succeeds. VerificarFajas uses Caja, and
        /// ObtenerSucursalValtanex uses FO.
        /// </summary>
        public int Caja { get; set; }
        public int FO { get; set; }
        public SucursalValtanex SucursalValtanex { get; set; }

        private CtrlMembresias ctrlMembresias = new CtrlMembresias();
        private CtrlTarjetaMinutas ctrlTarjetaMinutas = new CtrlTarjetaMinutas();
        private CtrlMembresiasTransacciones ctrlMembresiasTransacciones = new CtrlMembresiasTransacciones();
        private CtrlEmpleadosTransacciones ctrlEmpleadosTransacciones = new CtrlEmpleadosTransacciones();
        private CtrlCertificadosRegaloMinutas ctrlCertificadosRegaloMinutas = new CtrlCertificadosRegaloMinutas();
        private CtrlCuponesOKYMinutas ctrlCuponesOKYMinutas = new CtrlCuponesOKYMinutas();
        private CtrlCertificados ctrlCertificados = new CtrlCertificados();
        private CtrlOKYAPI ctrlOKYAPI = new CtrlOKYAPI();
        private CtrlFajas ctrlFajas = new CtrlFajas();
        private CtrlMinutasCab ctrlMinutasCab = new CtrlMinutasCab();
        private CtrlSucursalValtanex ctrlSucursalValtanex = new CtrlSucursalValtanex();

        /// <summary>
        /// Sets RutaXML and DocumentoVenta from the totalizar XML. It has no try block, so a
        /// missing or malformed file throws to the caller.
        /// </summary>
        private void LeerXML()
        {
            string textoXML = string.Empty;
            RutaXML = ParametrosGenerales.RutaXMLTotalizar;
            textoXML = System.IO.File.ReadAllText(RutaXML);
            DocumentoVenta = MetodosGenerales.XMLToEntity<DocumentoVenta>(textoXML, "doc");
        }

        /// <summary>
        /// Takes only Caja and FO from the arqueo document. On failure it shows the error, and both
        /// fields keep their earlier values.
        /// </summary>
        private void LeerXMLArqueo()
        {
            try
            {
                string textoXML = string.Empty;
                string RutaXMLArqueo = ParametrosGenerales.RutaXMLArqueo;
                textoXML = System.IO.File.ReadAllText(RutaXMLArqueo);
                DocumentoVenta DVArqueo = new DocumentoVenta();
                DVArqueo = MetodosGenerales.XMLToEntity<DocumentoVenta>(textoXML, "doc");
                Caja = DVArqueo.Caja;
                FO = DVArqueo.FO;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false, this);
            }
        }

        private void btnClienteEstrella_Click(object sender, EventArgs e)
        {
            FrmAsociacionLealtad frm = new FrmAsociacionLealtad();
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// Each stage runs only when its parameters enable it, and the stages run in order. An
        /// exception in any stage skips the stages after it. The finally block always swaps the
        /// wait indicator for the menu, whatever happens.
        /// </summary>
        private async Task ProcesarAnulaciones()
        {
            try
            {
                // Runs when either employee flag is set. The Empleado button is shown only when
                // both flags are set.
                if (ParametrosGenerales.AplicaCreditoEmpleado || ParametrosGenerales.AplicaDescuentoEmpleado)
                {
                    await ctrlEmpleadosTransacciones.AnularAsync();
                }

                if (ParametrosGenerales.AplicaCanjeClienteEstrella || ParametrosGenerales.AplicaAcumulacionClienteEstrella)
                {
                    await ctrlMembresiasTransacciones.AnularAsync();
                }

                // The central record is updated first, and the local cancellation is recorded only
                // when ActualizarValtanex returns true. An entry whose central update fails is
                // left untouched.
                if (ParametrosGenerales.AplicaCertificadoRegalo && CnxValtanexCentral)
                {
                    List<CertificadosRegaloMinutas> lstAnulaciones = new List<CertificadosRegaloMinutas>();
                    lstAnulaciones = await ctrlCertificadosRegaloMinutas.ObtenerAnulacionesAsync();
                    foreach (CertificadosRegaloMinutas oAnulacion in lstAnulaciones)
                    {
                        if (ctrlCertificados.ActualizarValtanex(oAnulacion.IdCertificadoRegalo, oAnulacion.Monto, oAnulacion.IdTipoTransaccion))
                        {
                            await ctrlCertificadosRegaloMinutas.AnularAsync(oAnulacion.FO, oAnulacion.Serie, oAnulacion.Numero, oAnulacion.N, oAnulacion.IdCertificadoRegalo);
                        }
                    }
                }

                if (ParametrosGenerales.AplicaCuponesOKY)
                {
                    List<CuponesOKYMinutas> lstAnulaciones = new List<CuponesOKYMinutas>();
                    lstAnulaciones = await ctrlCuponesOKYMinutas.ObtenerAnulacionesAsync();
                    string respuesta = "";
                    foreach (var oAnulacion in lstAnulaciones)
                    {
                        // A non-empty reply from the OKY API counts as success and is stored with
                        // the local cancellation. An empty reply leaves the entry untouched.
                        respuesta = await ctrlOKYAPI.AnularAsync(oAnulacion.IdCanje);
                        if (!string.IsNullOrEmpty(respuesta))
                        {
                            await ctrlCuponesOKYMinutas.AnularAsync(oAnulacion.FO, oAnulacion.Serie, oAnulacion.Numero, oAnulacion.N, oAnulacion.IdCuponOKY, respuesta);
                        }

                    }
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                picEspera.Visible = false;
                lblEspera.Visible = false;
                flpOpciones.Visible = true;
                btnOmitir.Visible = true;
            }

        }

        /// <summary>
        /// Calls LeerXMLArqueo first because the faja query needs Caja. Only the first row is read.
        /// For example, Cantidad 2 with MontoFaja 500 produces "Tiene 2 faja(s) de $500
        /// pendiente(s) de procesar." A count of zero shows nothing.
        /// </summary>
        private async Task VerificarFajas()
        {
            try
            {
                LeerXMLArqueo();
                List<Fajas> Fajas = new List<Fajas>();
                Fajas = await ctrlFajas.ObtenerAsync(Caja);
                if (Fajas[0].Cantidad > 0)
                {
                    MetodosGenerales.MensajeInformacion("Tiene " + Fajas[0].Cantidad.ToString() +
                        " faja(s) de $" + Fajas[0].MontoFaja.ToString() + " pendiente(s) de procesar.", false, this);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Keeps the first branch returned for FO. If the query fails or returns nothing,
        /// SucursalValtanex keeps its previous value, which may be null.
        /// </summary>
        private async Task ObtenerSucursalValtanex()
        {
            try
            {
                List<SucursalValtanex> lstSucursales = new List<SucursalValtanex>();
                lstSucursales = await ctrlSucursalValtanex.ObtenerAsync(FO);
                SucursalValtanex = lstSucursales.First();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Needs DocumentoVenta, so Load calls it after LeerXML. Only the first validation message
        /// is shown, and the warning does not stop the checkout.
        /// </summary>
        private async Task VerificarRequisitosFacturacion()
        {
            try
            {
                List<Mensajes> lstMensajes = new List<Mensajes>();
                lstMensajes = await ctrlMinutasCab.ValidarRequisitosFacturacion(DocumentoVenta.Sala, DocumentoVenta.Mesa, DocumentoVenta.CodCliente);
                if (lstMensajes.Count > 0)
                {
                    MetodosGenerales.MensajeAdvertencia("Se han encontrado problemas de validación de cliente: \n" +
                         lstMensajes[0].Mensaje + "Por favor verificar.", false, null);

                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Rereads the XML so the card deletion targets the current Sala, Mesa and CodCliente. A
        /// result of 0 only informs the user, and the flow still moves on to packaging.
        /// </summary>
        private void btnOmitir_Click(object sender, EventArgs e)
        {
            LeerXML();
            TarjetaMinutas = new TarjetaMinutas
            {
                Sala = DocumentoVenta.Sala,
                Mesa = DocumentoVenta.Mesa,
                CodCliente = DocumentoVenta.CodCliente,
                AliasTarjeta = ""
            };
            var Resultado = ctrlTarjetaMinutas.Borrar(TarjetaMinutas);
            if (Resultado == 0)
            {
                MetodosGenerales.MensajeInformacion("No se pudo borrar la tarjeta asignada a la minuta", false, null);
            }

            frmAgregarEmpaques = new FrmAgregarEmpaques();
            // Tells the packaging form that the card assignment was removed here.
            frmAgregarEmpaques.BorrarTarjeta = true;
            // The menu is hidden rather than closed, and control does not come back to it.
            this.Hide();
            frmAgregarEmpaques.Show();
        }

        /// <summary>
        /// AplicaTokenEmpleado chooses the token form, which receives the document, the XML path
        /// and the sale keys. The plain form receives nothing. Either way the menu is hidden while
        /// the modal dialog runs and shown again after it closes.
        /// </summary>
        private void btnEmpleado_Click(object sender, EventArgs e)
        {
            if (ParametrosGenerales.AplicaTokenEmpleado)
            {
                FrmAsociacionEmpleadoToken frm = new FrmAsociacionEmpleadoToken();
                frm.DocumentoVenta = DocumentoVenta;
                frm.RutaXML = RutaXML;
                frm.Sala = DocumentoVenta.Sala;
                frm.Mesa = DocumentoVenta.Mesa;
                frm.CodCliente = DocumentoVenta.CodCliente;
                this.Hide();
                frm.ShowDialog();
                this.Show();
            }
            else
            {
                FrmAsociacionEmpleado frm = new FrmAsociacionEmpleado();
                this.Hide();
                frm.ShowDialog();
                this.Show();
            }
        }

        /// <summary>
        /// The await order matters. ProcesarAnulaciones reveals the menu, VerificarFajas sets Caja
        /// and FO, and LeerXML must run before the billing check and before any button can use
        /// DocumentoVenta.
        /// </summary>
        private async void FrmMenuTotalizar_Load(object sender, EventArgs e)
        {
            lblError.Text = "";
            lblError.Visible = false;
            await ProcesarAnulaciones();
            await VerificarFajas();
            LeerXML();
            await VerificarRequisitosFacturacion();
            List<MotivosDescuento> LstMotivosDescuento = new List<MotivosDescuento>();
            CtrlMotivosDescuento ctrlMotivos = new CtrlMotivosDescuento();
            LstMotivosDescuento = ctrlMotivos.Obtener();

            // The loyalty and employee buttons each need both of their flags, while the other
            // buttons need one flag each.
            btnClienteEstrella.Visible = ParametrosGenerales.AplicaCanjeClienteEstrella && ParametrosGenerales.AplicaAcumulacionClienteEstrella;
            btnEmpleado.Visible = ParametrosGenerales.AplicaCreditoEmpleado && ParametrosGenerales.AplicaDescuentoEmpleado;
            btnNotificar.Visible = ParametrosGenerales.AplicaNotificacionesCliente;
            btnCertificado.Visible = ParametrosGenerales.AplicaCertificadoRegalo;
            btnCupon.Visible = ParametrosGenerales.AplicaCuponesPromocion;
            btnOKY.Visible = ParametrosGenerales.AplicaCuponesOKY;
            // Discount is offered only when at least one discount reason exists.
            btnDescuento.Visible = LstMotivosDescuento.Count() > 0 ? true : false;
            // With no option visible the menu is skipped and packaging opens directly. Unlike
            // Omitir, the card assignment is not deleted and BorrarTarjeta is not set.
            if (!btnClienteEstrella.Visible && !btnEmpleado.Visible && !btnNotificar.Visible && !btnCertificado.Visible &&
                !btnDescuento.Visible && !btnCupon.Visible && !btnOKY.Visible)
            {
                frmAgregarEmpaques = new FrmAgregarEmpaques();
                this.Hide();
                frmAgregarEmpaques.Show();
            }
        }

        private void btnNotificar_Click(object sender, EventArgs e)
        {
            FrmNotificacionSms frm = new FrmNotificacionSms();
            frm.Sala = DocumentoVenta.Sala;
            frm.Mesa = DocumentoVenta.Mesa;
            frm.CodCliente = DocumentoVenta.CodCliente;
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }

        private void btnCertificado2_Click(object sender, EventArgs e)
        {
            FrmAsociacionCertificadoRegalo frm = new FrmAsociacionCertificadoRegalo();
            frm.DocumentoVenta = DocumentoVenta;
            frm.RutaXML = RutaXML;
            frm.Sala = DocumentoVenta.Sala;
            frm.Mesa = DocumentoVenta.Mesa;
            frm.CodCliente = DocumentoVenta.CodCliente;
            frm.ShowDialog();
        }
        /// <summary>
        /// Tests the central connection on every click and stores the result in CnxValtanexCentral.
        /// Without a connection the form is not opened.
        /// </summary>
        private async void btnCertificado_Click(object sender, EventArgs e)
        {
            CnxValtanexCentral = await MetodosGenerales.TestValtanexCentralCnx();
            if (!CnxValtanexCentral)
            {
                MetodosGenerales.MensajeInformacion("Sin conexión a Central, por favor reportar a IT.", false, this);
                return;
            }
            // Resolves the branch for FO before the certificate form is opened, so that the form
            // gets the current SucursalValtanex.
            await ObtenerSucursalValtanex();
            FrmAsociacionCertificadoRegalo frm = new FrmAsociacionCertificadoRegalo();
            frm.DocumentoVenta = DocumentoVenta;
            frm.RutaXML = RutaXML;
            frm.Sala = DocumentoVenta.Sala;
            frm.Mesa = DocumentoVenta.Mesa;
            frm.CodCliente = DocumentoVenta.CodCliente;
            frm.SucursalValtanex = SucursalValtanex;
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// Opens the discount list only when the sale has lines that allow a discount, as returned
        /// by ObtenerAplicaDescuento. Otherwise it informs the user and returns.
        /// </summary>
        private void btnDescuento_Click(object sender, EventArgs e)
        {
            List<MinutasLin> LstMinutasLin = new List<MinutasLin>();
            CtrlMinutasLin ctrlMinutasLin = new CtrlMinutasLin();

            LstMinutasLin = ctrlMinutasLin.ObtenerAplicaDescuento(DocumentoVenta.Sala, DocumentoVenta.Mesa, DocumentoVenta.CodCliente);
            if (LstMinutasLin.Count <= 0)
            {
                MetodosGenerales.MensajeInformacion("No se encontraron articulos que permitan descuento. Favor verificar.", false, null);
                return;
            }

            FrmListadoDescuentos frm = new FrmListadoDescuentos();
            frm.DocumentoVenta = DocumentoVenta;
            frm.RutaXML = RutaXML;
            frm.Sala = DocumentoVenta.Sala;
            frm.Mesa = DocumentoVenta.Mesa;
            frm.CodCliente = DocumentoVenta.CodCliente;
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Test");
        }

        /// <summary>
        /// Uses the same discountable-line check as btnDescuento_Click before opening the coupon
        /// form, so a sale with no discountable lines cannot take a coupon.
        /// </summary>
        private void btnCupon_Click(object sender, EventArgs e)
        {
            List<MinutasLin> LstMinutasLin = new List<MinutasLin>();
            CtrlMinutasLin ctrlMinutasLin = new CtrlMinutasLin();

            LstMinutasLin = ctrlMinutasLin.ObtenerAplicaDescuento(DocumentoVenta.Sala, DocumentoVenta.Mesa, DocumentoVenta.CodCliente);
            if (LstMinutasLin.Count <= 0)
            {
                MetodosGenerales.MensajeInformacion("No se encontraron articulos que permitan descuento. Favor verificar.", false, null);
                return;
            }

            FrmAsociacionCupon frm = new FrmAsociacionCupon();
            frm.DocumentoVenta = DocumentoVenta;
            frm.RutaXML = RutaXML;
            frm.Sala = DocumentoVenta.Sala;
            frm.Mesa = DocumentoVenta.Mesa;
            frm.CodCliente = DocumentoVenta.CodCliente;
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// Unlike the coupon button, this opens the OKY form without checking for discountable
        /// lines first.
        /// </summary>
        private void btnOKY_Click(object sender, EventArgs e)
        {
            FrmAsociacionOKY frm = new FrmAsociacionOKY();
            frm.DocumentoVenta = DocumentoVenta;
            frm.RutaXML = RutaXML;
            frm.Sala = DocumentoVenta.Sala;
            frm.Mesa = DocumentoVenta.Mesa;
            frm.CodCliente = DocumentoVenta.CodCliente;
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}

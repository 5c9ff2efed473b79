/*
 * Produces a cash-register cut of type X or Z. The request arrives as an XML file at RutaXML, is
 * parsed into DocumentoVenta, and drives a chain of controller queries; their results are bound to
 * BindingSources and copied onto the first Arqueos record, which is then inserted. Generar,
 * started from the Load event, either does a normal run that loads and inserts the cut and then
 * ends the application, or a reprint (Reimpresion) that previews a report for an lstArqueos the
 * caller supplies. GenerarRango repeats load, insert and PDF export over a span of Z numbers. All
 * loaders write into lstArqueos[0], so CargarArqueo must run first.
 */
using DevExpress.XtraReports.UI;
using ZalleVel.Controllers;
using ZalleVel.DTOs;
using ZalleVel.Models;
using ZalleVel.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalleVel.Forms
{
    public class FrmCorteCaja : Form
    {
        /// <summary>
        /// Holds the cut header rows. Every loader after CargarArqueo writes into item [0], so that
        /// one record accumulates branch, resolution, totals and ranges. It is public because the
        /// reprint path in Generar reads item [0] without loading anything itself.
        /// </summary>
        public List<Arqueos> lstArqueos;
        /// <summary>
        /// Filled by CargarArqueoMensual with the cuts for the month and year of
        /// lstArqueos[0].Fecha.
        /// </summary>
        public List<Arqueos> lstArqueosMensuales;
        private List<SucursalArqueo> lstSucursalArqueo;
        private List<ResolucionFiscal> lstResolucionFiscal;
        private List<ArqueosDetalle> lstArqueosDetalle;
        private List<ArqueosRango> lstArqueosRango;
        /// <summary>
        /// Each form instance creates its own controllers; every query and insert below goes
        /// through these objects.
        /// </summary>
        private CtrlArqueos ctrlArqueos = new CtrlArqueos();
        private CtrlSucursalArqueo ctrlSucursalArqueo = new CtrlSucursalArqueo();
        private CtrlResolucionFiscal ctrlResolucionFiscal = new CtrlResolucionFiscal();
        private CtrlArqueosDetalle ctrlArqueosDetalle = new CtrlArqueosDetalle();
        private CtrlArqueosRango ctrlArqueosRango = new CtrlArqueosRango();
        private CtrlInvitaciones ctrlInvitaciones = new CtrlInvitaciones();
        private CtrlPedidosVenta ctrlPedidosVenta = new CtrlPedidosVenta();

        private System.ComponentModel.IContainer components;
        private Button btnSalir;
        private Label lblTitulo;
        private Label lblImpreso;
        private BindingSource sucursalBindingSource;
        private BindingSource resolucionFiscalBindingSource;
        private BindingSource arqueosBindingSource;
        private BindingSource arqueosDetalleBindingSource;
        private BindingSource arqueosRangoBindingSource;
        private PictureBox picEspera;
        private Button btnGenerarXML;
        private Button btnGenerarRango;
        private TextBox txtDesde;
        private TextBox txtHasta;
        private Label label1;
        private Label label2;

        /// <summary>
        /// A property initializer runs before the constructor body. This default is therefore read
        /// from ParametrosGenerales before the constructor calls InicializarParametros.
        /// </summary>
        public string RutaXML { get; set; }= ParametrosGenerales.RutaXMLArqueo;
        /// <summary>
        /// Parsed request. TipoArqueo, Caja, Z, CodVendedor and FO from it select what every loader
        /// queries.
        /// </summary>
        public DocumentoVenta DocumentoVenta { get; set; }
        /// <summary>
        /// When true, Generar skips XML reading, loading and inserting and only previews the report
        /// for the existing lstArqueos.
        /// </summary>
        public bool Reimpresion { get; set; }

        public FrmCorteCaja()
        {
            InitializeComponent();

            // Parameters are initialized before Load fires, so connection strings and mail
            // settings are in place when Generar runs.
            MetodosGenerales.InicializarParametros(false);
        }

        /// <summary>
        /// Returns true when the XML at RutaXML deserializes into DocumentoVenta using the root
        /// name "doc". Generar and GenerarRango run it on a worker thread through Task.Run.
        /// </summary>
        private bool LeerXML()
        {
            try
            {
                var xml = string.Empty;
                xml = System.IO.File.ReadAllText(this.RutaXML);
                this.DocumentoVenta = MetodosGenerales.XMLToEntity<DocumentoVenta>(xml, "doc");
                return true;
            }
            catch (Exception ex)
            {
                // On any read or parse failure, a fresh DocumentoVenta carries the exception text
                // and the Correcta/AccionSiIncorrecta flags. It is serialized and written to
                // RutaXML in place of the request, so the failure is recorded in the same file.
                this.DocumentoVenta = new DocumentoVenta();
                this.DocumentoVenta.Msg = ex.Message;
                this.DocumentoVenta.EjecucionExterna.Correcta = 0;
                this.DocumentoVenta.EjecucionExterna.AccionSiIncorrecta = 1;

                var msg = MetodosGenerales.EntityToXML<DocumentoVenta>(this.DocumentoVenta);
                MetodosGenerales.SaveFile(this.RutaXML, msg, true);
                return false;
            }
        }

        /// <summary>
        /// Must be the first loader: it creates lstArqueos, and the later loaders index item [0] of
        /// that list.
        /// </summary>
        private bool CargarArqueo()
        {
            lstArqueos = new List<Arqueos>();
            // Unlike the detail and range loaders, this query passes DocumentoVenta.Z as is,
            // whatever the cut type.
            var exito = this.ctrlArqueos.Obtener(this.DocumentoVenta.TipoArqueo, this.DocumentoVenta.Caja, this.DocumentoVenta.Z, this.DocumentoVenta.CodVendedor, ref this.lstArqueos);

            if (!exito)
            {
                MetodosGenerales.MensajeError("Ocurrió un error al cargar los datos de arqueo", false, this);
                return false;
            }

            arqueosBindingSource.DataSource = this.lstArqueos;
            return true;
        }

        /// <summary>
        /// Binds the branch rows, then copies the first row's identity fields onto the cut header.
        /// Indexing [0] needs at least one row in both lstArqueos and lstSucursalArqueo.
        /// </summary>
        private bool CargarSucursal()
        {
            this.lstSucursalArqueo = new List<SucursalArqueo>();
            var exito = this.ctrlSucursalArqueo.Obtener(ref this.lstSucursalArqueo);

            if (!exito)
            {
                MetodosGenerales.MensajeError("Ocurrio un error al cargar los datos de sucursal", false, this);
                return false;
            }

            sucursalBindingSource.DataSource = this.lstSucursalArqueo;

            this.lstArqueos[0].Nombre = this.lstSucursalArqueo[0].Nombre;
            this.lstArqueos[0].NombreComercial = this.lstSucursalArqueo[0].NombreComercial;
            this.lstArqueos[0].NIT = this.lstSucursalArqueo[0].NIT;
            // The header's single Telefono field takes the branch's Telefono1.
            this.lstArqueos[0].Telefono = this.lstSucursalArqueo[0].Telefono1;
            this.lstArqueos[0].NRC = this.lstSucursalArqueo[0].NRC;
            this.lstArqueos[0].Direccion = this.lstSucursalArqueo[0].Direccion;
            this.lstArqueos[0].NombreSucursal = this.lstSucursalArqueo[0].NombreSucursal;
            this.lstArqueos[0].Giro = this.lstSucursalArqueo[0].Giro;
            return true;
        }

        /// <summary>
        /// Loads the fiscal resolution for FO and Caja and copies the first row's box, series,
        /// resolution number, authorization date and numbering limits onto the cut header.
        /// </summary>
        private bool CargarResolucionFiscal()
        {
            this.lstResolucionFiscal = new List<ResolucionFiscal>();
            var exito = this.ctrlResolucionFiscal.Obtener(this.DocumentoVenta.FO, this.DocumentoVenta.Caja, ref this.lstResolucionFiscal);

            if (!exito)
            {
                MetodosGenerales.MensajeError("Ocurrio un error al cargar los datos de sucursal", false, this);
                return false;
            }

            resolucionFiscalBindingSource.DataSource = this.lstResolucionFiscal;

            this.lstArqueos[0].CajaManager = this.lstResolucionFiscal[0].Caja;
            this.lstArqueos[0].NumSerie = this.lstResolucionFiscal[0].NumSerie;
            this.lstArqueos[0].Resolucion = this.lstResolucionFiscal[0].Resolucion;
            this.lstArqueos[0].FechaResolucion = this.lstResolucionFiscal[0].FechaAutorizacion;
            this.lstArqueos[0].NumeroInicial = this.lstResolucionFiscal[0].NumeroInicial;
            this.lstArqueos[0].NumeroFinal = this.lstResolucionFiscal[0].NumeroFinal;
            return true;
        }

        private bool CargarArqueoDetalle()
        {
            this.lstArqueosDetalle = new List<ArqueosDetalle>();
            // Only a Z cut is filtered by its number; any other type passes 0. Example: TipoArqueo
            // "X" with Z = 15 queries with z = 0, while "Z" with Z = 15 queries with 15.
            var z = this.DocumentoVenta.TipoArqueo == "Z" ? this.DocumentoVenta.Z : 0;
            var exito = this.ctrlArqueosDetalle.Obtener(this.DocumentoVenta.FO, this.DocumentoVenta.Caja, z, ref this.lstArqueosDetalle);

            if (!exito)
            {
                MetodosGenerales.MensajeError("Ocurrió un error al cargar los detalles de arqueo", false, this);
                return false;
            }

            arqueosDetalleBindingSource.DataSource = this.lstArqueosDetalle;

            // Each amount is the Total of the first detail row matching a group, an OrdenDoc and a
            // tax rate name, or 0 when no row matches. Fields without the X prefix take OrdenDoc
            // 1; X-prefixed fields take OrdenDoc 2. The same pattern repeats for TICKET, FACTURA
            // and CREDITO FISCAL.
            this.lstArqueos[0].TKGravado = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "TICKET" && a.OrdenDoc == 1 && a.NombreTasa == "GRAVADO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].TKExento = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "TICKET" && a.OrdenDoc == 1 && a.NombreTasa == "EXENTO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].TKNoSujeto = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "TICKET" && a.OrdenDoc == 1 && a.NombreTasa == "NO SUJETO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].XTKGravado = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "TICKET" && a.OrdenDoc == 2 && a.NombreTasa == "GRAVADO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].XTKExento = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "TICKET" && a.OrdenDoc == 2 && a.NombreTasa == "EXENTO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].XTKNoSujeto = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "TICKET" && a.OrdenDoc == 2 && a.NombreTasa == "NO SUJETO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].FCGravado = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "FACTURA" && a.OrdenDoc == 1 && a.NombreTasa == "GRAVADO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].FCExento = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "FACTURA" && a.OrdenDoc == 1 && a.NombreTasa == "EXENTO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].FCNoSujeto = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "FACTURA" && a.OrdenDoc == 1 && a.NombreTasa == "NO SUJETO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].XFCGravado = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "FACTURA" && a.OrdenDoc == 2 && a.NombreTasa == "GRAVADO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].XFCExento = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "FACTURA" && a.OrdenDoc == 2 && a.NombreTasa == "EXENTO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].XFCNoSujeto = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "FACTURA" && a.OrdenDoc == 2 && a.NombreTasa == "NO SUJETO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].CCFGravado = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "CREDITO FISCAL" && a.OrdenDoc == 1 && a.NombreTasa == "GRAVADO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].CCFExento = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "CREDITO FISCAL" && a.OrdenDoc == 1 && a.NombreTasa == "EXENTO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].CCFNoSujeto = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "CREDITO FISCAL" && a.OrdenDoc == 1 && a.NombreTasa == "NO SUJETO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].XCCFGravado = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "CREDITO FISCAL" && a.OrdenDoc == 2 && a.NombreTasa == "GRAVADO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].XCCFExento = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "CREDITO FISCAL" && a.OrdenDoc == 2 && a.NombreTasa == "EXENTO").FirstOrDefault()?.Total ?? 0;
            this.lstArqueos[0].XCCFNoSujeto = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "CREDITO FISCAL" && a.OrdenDoc == 2 && a.NombreTasa == "NO SUJETO").FirstOrDefault()?.Total ?? 0;

            // Transaction counts add up every rate's row for the group and OrdenDoc instead of
            // picking one. Example: TICKET/1 rows GRAVADO with 5 transactions and EXENTO with 2
            // give TKTransacciones = 7, while TKGravado takes only the GRAVADO Total.
            this.lstArqueos[0].TKTransacciones = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "TICKET" && a.OrdenDoc == 1).Sum(a => a.Transacciones);
            this.lstArqueos[0].XTKTransacciones = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "TICKET" && a.OrdenDoc == 2).Sum(a => a.Transacciones);
            this.lstArqueos[0].FCTransacciones = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "FACTURA" && a.OrdenDoc == 1).Sum(a => a.Transacciones);
            this.lstArqueos[0].XFCTransacciones = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "FACTURA" && a.OrdenDoc == 2).Sum(a => a.Transacciones);
            this.lstArqueos[0].CCFTransacciones = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "CREDITO FISCAL" && a.OrdenDoc == 1).Sum(a => a.Transacciones);
            this.lstArqueos[0].XCCFTransacciones = this.lstArqueosDetalle.Where(a => a.NombreGrupo == "CREDITO FISCAL" && a.OrdenDoc == 2).Sum(a => a.Transacciones);
            return true;
        }

        /// <summary>
        /// Loads the first and last document numbers per document type and copies them onto the
        /// header; a type without a row leaves both values at 0.
        /// </summary>
        private bool CargarArqueoRango()
        {
            this.lstArqueosRango = new List<ArqueosRango>();
            // Same Z-only filter as CargarArqueoDetalle: a non-Z cut queries with 0.
            var z = this.DocumentoVenta.TipoArqueo == "Z" ? this.DocumentoVenta.Z : 0;
            var exito = this.ctrlArqueosRango.Obtener(this.DocumentoVenta.FO, this.DocumentoVenta.Caja, z, ref this.lstArqueosRango);

            if (!exito)
            {
                MetodosGenerales.MensajeError("Ocurrió un error al cargar los rangos de arqueo", false, this);
                return false;
            }

            arqueosRangoBindingSource.DataSource = this.lstArqueosRango;

            // Range rows are matched on Tipo, where tickets are spelled "TIQUET", not the "TICKET"
            // used by NombreGrupo in the detail rows.
            this.lstArqueos[0].TKInicial = this.lstArqueosRango.FirstOrDefault(a => a.Tipo == "TIQUET")?.Inicial ?? 0;
            this.lstArqueos[0].TKFinal = this.lstArqueosRango.FirstOrDefault(a => a.Tipo == "TIQUET")?.Final ?? 0;
            this.lstArqueos[0].FCInicial = this.lstArqueosRango.FirstOrDefault(a => a.Tipo == "FACTURA")?.Inicial ?? 0;
            this.lstArqueos[0].FCFinal = this.lstArqueosRango.FirstOrDefault(a => a.Tipo == "FACTURA")?.Final ?? 0;
            this.lstArqueos[0].CCFInicial = this.lstArqueosRango.FirstOrDefault(a => a.Tipo == "CREDITO FISCAL")?.Inicial ?? 0;
            this.lstArqueos[0].CCFFinal = this.lstArqueosRango.FirstOrDefault(a => a.Tipo == "CREDITO FISCAL")?.Final ?? 0;
            return true;
        }

        /// <summary>
        /// Persists the fully merged lstArqueos[0] under FO. A return value of 0 counts as failure;
        /// exceptions are caught and shown as a message instead of propagating to the caller.
        /// </summary>
        private void InsertarArqueo()
        {
            try
            {
                var exito = this.ctrlArqueos.Insertar(this.lstArqueos[0], this.DocumentoVenta.FO);

                if (exito == 0)
                {
                    MetodosGenerales.MensajeError("Error al insertar registro de arqueo", false, this);
                    return;
                }

            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false, this);
            }
        }

        private void CargarArqueoMensual()
        {
            this.lstArqueosMensuales = new List<Arqueos>();
            // Needs CargarArqueo to have run: the month and year come from the loaded header's
            // Fecha.
            var exito = this.ctrlArqueos.ObtenerMensual(this.DocumentoVenta.Caja, this.DocumentoVenta.FO, this.lstArqueos[0].Fecha.Month, this.lstArqueos[0].Fecha.Year, ref this.lstArqueosMensuales);

            if (!exito)
            {
                MetodosGenerales.MensajeError("Ocurrió un error al cargar los datos de arqueo", false, this);
                return;
            }

            arqueosBindingSource.DataSource = this.lstArqueos;
        }

        /// <summary>
        /// Runs the whole cut from the Load event. Every await resumes on the UI thread, so labels
        /// and message boxes are set directly between background steps.
        /// </summary>
        private async Task Generar()
        {
            // Exit is disabled and the wait image shown while work is in progress.
            this.btnSalir.Enabled = false;
            this.picEspera.Visible = true;

            // Queried before branching, but only the reprint path uses it: when true, the reprint
            // ends the application without showing a report.
            var facturaElectronica = this.ctrlArqueos.VerificarFacturaElectronica();
            if (!this.Reimpresion)
            {
                // Sin arqueo legible el error ya quedó en el XML y el corte no sigue.
                if (!await Task.Run(() => this.LeerXML()))
                {
                    Application.Exit();
                    return;
                }
                // Set only after the XML is read, because the cut type comes from DocumentoVenta.
                lblTitulo.Text = "GENERANDO CORTE " + this.DocumentoVenta.TipoArqueo;

                // The mismatch notice is sent before any cut data is loaded, using the same type,
                // box, Z and seller as CargarArqueo.
                await Task.Run(() => this.ctrlArqueos.NotificarDescuadre(this.DocumentoVenta.TipoArqueo, this.DocumentoVenta.Caja, this.DocumentoVenta.Z, this.DocumentoVenta.CodVendedor));

                if (this.DocumentoVenta.TipoArqueo == "X")
                {
                    // The pending-delivery lookup uses the current date. `?.Count > 0` is false
                    // both for a null list and for an empty one, so neither case warns.
                    var lstPedidosPendientes = await this.ctrlPedidosVenta.ObtenerPendientesEntregaApi(this.DocumentoVenta.FO, DateTime.Now);
                    if (lstPedidosPendientes?.Count > 0)
                        MetodosGenerales.MensajeAdvertencia($"Se han encontrado {lstPedidosPendientes.Count} pedidos pendientes de entrega, por favor "
                            + "verificar antes del cierre.", false, this);
                }
                else if (this.DocumentoVenta.TipoArqueo == "Z")
                {
                    // Notificación de pendientes de entrega en corte Z
                    var lstPedidosPendientes = await this.ctrlPedidosVenta.ObtenerPendientesEntregaApi(this.DocumentoVenta.FO, DateTime.Now);
                    if (lstPedidosPendientes?.Count > 0)
                    {
                        // Filled by MailProvider.Send through ref with the text shown when sending
                        // fails.
                        var resultado = "";
                        // The HTML body is built in four parts: head and intro, table header, one
                        // row per order, and footer. The intro takes the origin branch from the
                        // first pending order and states today's date as dd/MM/yyyy.
                        var PageTop = "<!DOCTYPE><html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF - 8\" />" +
                                        "<title>Notificación  - Sample Systems</title>" +
                                        "<meta name=\"viewport\" content=\"width = device-width, initial-scale = 1.0\"/>" +
                                        "</head>" +
                                        "<style>.content-text{ padding: 20px 0 30px 0;color: #153643;font-family: Arial, sans-serif;font-size: 16px;line-height: 20px;}" +
                                        ".mitabla td{ border-bottom:1 px solid #000000; }.content-title{color: #153643; font-family: Arial, sans-serif;font-size: 24px;}" +
                                        ".content-footer{padding:10px; color: #ffffff; font-family: Arial, sans-serif; font-size: 14px;}</style>" +
                                        "<body style = \"margin: 0; padding: 0;\"><table align=\"center\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">" +
                                        "<tr><td>" +
                                        "<table border = \"0\" cellpadding = \"0\" cellspacing = \"0\" width = \"100%\">" +
                                        "<tr><td align = \"center\" bgcolor = \"#002855\" style = \"padding: 40px 0 30px 0;\" >" +
                                        "<img src=\"http://talentos.demoholdings.example/web/img/demo_holdings.png\" alt=\"\" width=\"300\" style=\"display: block;\" />" +
                                        "</td></tr></table></td></tr>" +
                                        "<tr><td bgcolor = \"#ffffff\" style = \"padding: 40px 30px 40px 30px;\" />" +
                                        "<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\"><tr><td class=\"content-title\">" +
                                        "PEDIDOS PENDIENTES DE ENTREGA</td></tr>" +
                                        "<tr><td class=\"content-text\"><strong>" + lstPedidosPendientes.First().SucursalOrigen + "</strong><br>" +
                                        " A continuación, se muestran los pedidos pendientes con fecha de entrega anterior a " + DateTime.Now.ToString("dd/MM/yyyy") + "</td></tr>" +
                                        "<tr><td class=\"content-text\">" +
                                        "<table class=\"mitabla\">";
                        var TableHead = "<tr style=\"color:#FFF; background-color:#212F3C;\" >" +
                                        "<td style=\"border-bottom:1px; solid #000000; padding: 10px;\"><strong>Orden</strong</td>" +
                                        "<td style=\"border-bottom:1px; solid #000000; padding: 10px; \"><strong>Suc. Origen</strong></td>" +
                                        "<td style=\"border-bottom:1px; solid #000000; padding: 10px; \"><strong>Suc. Entrega</strong></td>" +
                                        "<td style=\"border-bottom:1px; solid #000000; padding: 10px;\"><strong>Cliente</strong></td>" +
                                        "<td style=\"border-bottom:1px; solid #000000; padding: 10px;\"><strong>Total</strong></td>" +
                                        "<td style=\"border-bottom:1px; solid #000000; padding: 10px;\"><strong>Pendiente</strong></td>" +
                                        "<td style=\"border-bottom:1px; solid #000000; padding: 10px;\"><strong>Fecha Pedido</strong></td>" +
                                        "<td style=\"border-bottom:1px; solid #000000; padding: 10px;\"><strong>Fecha Entrega</strong></td></tr>";
                        var TableDetail = "";
                        // One table row per pending order. Amounts use the N2 format, for example
                        // 1234.5 becomes "1,234.50" under a comma-grouping culture; dates use
                        // dd/MM/yyyy.
                        foreach (PedidosVenta p in lstPedidosPendientes)
                        {
                            TableDetail += "<tr><td style=\"border-bottom:1px; solid #000000; padding: 2px;\">" + p.Orden + "</td>" +
                                            "<td style=\"border-bottom:1px; solid #000000; padding: 2px;\">" + p.SucursalOrigen + "</td>" +
                                            "<td style=\"border-bottom:1px; solid #000000; padding: 2px;\">" + p.SucursalEntrega + "</td>" +
                                            "<td style=\"border-bottom:1px; solid #000000; padding: 2px;\">" + p.NombreCliente + "</td>" +
                                            "<td style=\"border-bottom:1px; solid #000000; padding: 2px;\">" + p.TotalNeto.ToString("N2") + "</td>" +
                                            "<td style=\"border-bottom:1px; solid #000000; padding: 2px;\">" + p.Pendiente.ToString("N2") + "</td>" +
                                            "<td style=\"border-bottom:1px; solid #000000; padding: 2px;\">" + p.FechaPedido.ToString("dd/MM/yyyy") + "</td>" +
                                            "<td style=\"border-bottom:1px; solid #000000; padding: 2px;\">" + p.FechaEntrega.ToString("dd/MM/yyyy") + "</td></tr>";
                        }
                        var PageBottom = "</table></td></tr></table></td></tr>" +
                                            "<tr><td bgcolor=\"#B9975B\">" +
                                            "<table border = \"1\" cellpadding = \"0\" cellspacing = \"0\" width = \"100%\"><tr>" +
                                            "<td width = \"75%\" class=\"content-footer\">TODOS LOS DERECHOS RESERVADOS" +
                                            "<br>&copy; DEMO HOLDINGS " + DateTime.Now.Year + "</td>" +
                                            "<td width = \"25%\" class=\"content-footer\"><strong>&copy; Sample Systems</strong></td></tr></table>" +
                                            "</td></tr></table></body></html >";

                        var text = PageTop + TableHead + TableDetail + PageBottom;
                        // Sent to the configured pending-orders address. A false result shows
                        // resultado as a warning, and the cut continues either way.
                        if (!MailProvider.Send(ref resultado, "", ParametrosGenerales.CorreoPedidosPendientes, "DH-DRADEVO Pedidos Pendientes de Entrega", text))
                            MetodosGenerales.MensajeAdvertencia(resultado, false, this);
                    }
                }
                // Cada paso avisa su error; si uno falla el corte no se guarda con datos incompletos.
                var cargado = await Task.Run(() => this.CargarArqueo())
                    && await Task.Run(() => this.CargarSucursal())
                    && await Task.Run(() => this.CargarResolucionFiscal())
                    && await Task.Run(() => this.CargarArqueoDetalle())
                    && await Task.Run(() => this.CargarArqueoRango());

                // The insert runs only when all five loaders succeeded. The application ends
                // afterwards whether or not the cut was loaded or saved.
                if (cargado)
                    await Task.Run(() => this.InsertarArqueo());
                Application.Exit();
            }
            else
            {
                if (facturaElectronica)
                {
                    Application.Exit();
                    return;
                }

                // Reprint precondition: lstArqueos must already hold at least one record, since it
                // is bound and indexed at [0] without being loaded here.
                this.arqueosBindingSource.DataSource = this.lstArqueos;

                var rptCorte = new XtraReport();
                // The report layout is read from rptDRADEVOCorteXZ.repx next to the executable and
                // uses the DRADEVO connection string.
                MetodosGenerales.PrepareReportFromFile(rptCorte, Application.StartupPath + @"\rptDRADEVOCorteXZ.repx", ParametrosGenerales.StrCnxDRADEVO);

                // The report finds the cut by box, type and number taken from the header record.
                rptCorte.Parameters["Caja"].Value = this.lstArqueos[0].Caja;
                rptCorte.Parameters["Tipo"].Value = this.lstArqueos[0].Arqueo;
                rptCorte.Parameters["Z"].Value = this.lstArqueos[0].Numero;

                var printTool = new ReportPrintTool(rptCorte);
                // The preview dialog is modal, so the application ends only after the user closes
                // it.
                printTool.ShowPreviewDialog();
                Application.Exit();
            }
        }

        /// <summary>
        /// async void lets the Load event start Generar without blocking the form from showing.
        /// </summary>
        private async void FrmCorteCaja_Load(object sender, EventArgs e)
        {
            await Generar();
        }

        /// <summary>
        /// Closing the form here only works once a run has finished, because Generar and
        /// GenerarRango disable this button while they run.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void btnGenerarXML_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds and exports cuts for every Z number from txtDesde to txtHasta inclusive.
        /// Example: 10 and 12 process 10, 11 and 12, while a Desde greater than Hasta runs no
        /// iterations. Both boxes must contain integers for int.Parse.
        /// </summary>
        private async Task GenerarRango()
        {
            this.btnSalir.Enabled = false;
            this.picEspera.Visible = true;

            // The XML is read once; only Z changes between iterations.
            if (!await Task.Run(() => this.LeerXML()))
            {
                Application.Exit();
                return;
            }

            var desde = int.Parse(txtDesde.Text);
            var hasta = int.Parse(txtHasta.Text);

            for (int i = desde; i <= hasta; i++)
            {
                // Overwriting DocumentoVenta.Z changes what CargarArqueo queries on each pass. The
                // detail and range loaders see it only when TipoArqueo is "Z".
                this.DocumentoVenta.Z = i;
                this.lblTitulo.Text = "GENERANDO CORTE " + this.DocumentoVenta.TipoArqueo;

                var cargado = await Task.Run(() => this.CargarArqueo())
                    && await Task.Run(() => this.CargarSucursal())
                    && await Task.Run(() => this.CargarResolucionFiscal())
                    && await Task.Run(() => this.CargarArqueoDetalle())
                    && await Task.Run(() => this.CargarArqueoRango());

                // A number whose load fails is skipped; the failing loader has already shown its
                // message, and the loop moves to the next number.
                if (!cargado)
                    continue;

                await Task.Run(() => this.InsertarArqueo());

                XtraReport rptCorte = new XtraReport();
                MetodosGenerales.PrepareReportFromFile(rptCorte, Application.StartupPath + @"\rptDRADEVOCorteXZ.repx", ParametrosGenerales.StrCnxDRADEVO);

                rptCorte.Parameters["Caja"].Value = this.lstArqueos[0].Caja;
                rptCorte.Parameters["Tipo"].Value = this.lstArqueos[0].Arqueo;
                rptCorte.Parameters["Z"].Value = this.lstArqueos[0].Numero;

                // The PDF goes to Documents\DRADEVO\Cortes under the user profile and is named
                // after the cut's date as yyyy-MM-dd.
                var folder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\Documents\DRADEVO\Cortes\" + this.lstArqueos[0].Fecha.ToString("yyyy-MM-dd") + ".pdf";
                rptCorte.ExportToPdf(folder);

            }

            // The form is closed once every number has been processed.
            this.Close();
            this.btnSalir.Enabled = true;
            this.picEspera.Visible = false;
        }

        /// <summary>
        /// Starts the range run. The button, the Desde/Hasta boxes and their labels are created
        /// hidden in InitializeComponent.
        /// </summary>
        private async void btnGenerarRango_Click(object sender, EventArgs e)
        {
            await GenerarRango();
        }

        /// <summary>
        /// The BindingSources are registered in components, so disposing the container disposes
        /// them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a borderless 400x200 form. Load is wired to FrmCorteCaja_Load, which
        /// starts Generar. The wait image and the XML, range and Desde/Hasta controls start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSalir = new Button();
            this.lblTitulo = new Label();
            this.lblImpreso = new Label();
            this.sucursalBindingSource = new BindingSource(this.components);
            this.resolucionFiscalBindingSource = new BindingSource(this.components);
            this.arqueosBindingSource = new BindingSource(this.components);
            this.arqueosDetalleBindingSource = new BindingSource(this.components);
            this.arqueosRangoBindingSource = new BindingSource(this.components);
            this.picEspera = new PictureBox();
            this.btnGenerarXML = new Button();
            this.btnGenerarRango = new Button();
            this.txtDesde = new TextBox();
            this.txtHasta = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.sucursalBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resolucionFiscalBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arqueosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arqueosDetalleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arqueosRangoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEspera)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.BackColor = Color.FromArgb(171, 117, 0);
            this.btnSalir.FlatStyle = FlatStyle.Flat;
            this.btnSalir.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.ForeColor = Color.FromArgb(27, 42, 57);
            this.btnSalir.Image = global::ZalleVel.Properties.Resources.salir;
            this.btnSalir.ImageAlign = ContentAlignment.BottomCenter;
            this.btnSalir.Location = new Point(313, 134);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(75, 54);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlign = ContentAlignment.BottomCenter;
            this.btnSalir.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSalir.UseVisualStyleBackColor = false;
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new Font("Microsoft Tai Le", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = Color.FromArgb(248, 197, 87);
            this.lblTitulo.Location = new Point(15, 25);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(374, 23);
            this.lblTitulo.TabIndex = 26;
            this.lblTitulo.Text = "GENERANDO CORTE {TIPO}...";
            this.lblTitulo.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblImpreso
            // 
            this.lblImpreso.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblImpreso.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblImpreso.ForeColor = Color.FromArgb(248, 197, 87);
            this.lblImpreso.Location = new Point(12, 51);
            this.lblImpreso.Name = "lblImpreso";
            this.lblImpreso.Size = new Size(377, 18);
            this.lblImpreso.TabIndex = 27;
            this.lblImpreso.Text = "Por favor espere";
            this.lblImpreso.TextAlign = ContentAlignment.TopCenter;
            // 
            // picEspera
            // 
            this.picEspera.Image = global::ZalleVel.Properties.Resources.wait;
            this.picEspera.Location = new Point(158, 77);
            this.picEspera.Margin = new Padding(2);
            this.picEspera.Name = "picEspera";
            this.picEspera.Size = new Size(70, 70);
            this.picEspera.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picEspera.TabIndex = 28;
            this.picEspera.TabStop = false;
            this.picEspera.Visible = false;
            // 
            // btnGenerarXML
            // 
            this.btnGenerarXML.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnGenerarXML.BackColor = Color.FromArgb(171, 117, 0);
            this.btnGenerarXML.FlatStyle = FlatStyle.Flat;
            this.btnGenerarXML.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerarXML.ForeColor = Color.FromArgb(27, 42, 57);
            this.btnGenerarXML.Image = global::ZalleVel.Properties.Resources.print;
            this.btnGenerarXML.ImageAlign = ContentAlignment.BottomCenter;
            this.btnGenerarXML.Location = new Point(93, 134);
            this.btnGenerarXML.Name = "btnGenerarXML";
            this.btnGenerarXML.Size = new Size(75, 54);
            this.btnGenerarXML.TabIndex = 29;
            this.btnGenerarXML.Text = "XML";
            this.btnGenerarXML.TextAlign = ContentAlignment.BottomCenter;
            this.btnGenerarXML.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnGenerarXML.UseVisualStyleBackColor = false;
            this.btnGenerarXML.Visible = false;
            this.btnGenerarXML.Click += new EventHandler(this.btnGenerarXML_Click);
            // 
            // btnGenerarRango
            // 
            this.btnGenerarRango.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnGenerarRango.BackColor = Color.FromArgb(171, 117, 0);
            this.btnGenerarRango.FlatStyle = FlatStyle.Flat;
            this.btnGenerarRango.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerarRango.ForeColor = Color.FromArgb(27, 42, 57);
            this.btnGenerarRango.Image = global::ZalleVel.Properties.Resources.print;
            this.btnGenerarRango.ImageAlign = ContentAlignment.BottomCenter;
            this.btnGenerarRango.Location = new Point(12, 134);
            this.btnGenerarRango.Name = "btnGenerarRango";
            this.btnGenerarRango.Size = new Size(75, 54);
            this.btnGenerarRango.TabIndex = 30;
            this.btnGenerarRango.Text = "Rango";
            this.btnGenerarRango.TextAlign = ContentAlignment.BottomCenter;
            this.btnGenerarRango.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnGenerarRango.UseVisualStyleBackColor = false;
            this.btnGenerarRango.Visible = false;
            this.btnGenerarRango.Click += new EventHandler(this.btnGenerarRango_Click);
            // 
            // txtDesde
            // 
            this.txtDesde.Location = new Point(12, 66);
            this.txtDesde.Name = "txtDesde";
            this.txtDesde.Size = new Size(75, 20);
            this.txtDesde.TabIndex = 31;
            this.txtDesde.Visible = false;
            // 
            // txtHasta
            // 
            this.txtHasta.Location = new Point(12, 108);
            this.txtHasta.Name = "txtHasta";
            this.txtHasta.Size = new Size(75, 20);
            this.txtHasta.TabIndex = 32;
            this.txtHasta.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(248, 197, 87);
            this.label1.Location = new Point(9, 48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 15);
            this.label1.TabIndex = 33;
            this.label1.Text = "Desde";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(248, 197, 87);
            this.label2.Location = new Point(9, 89);
            this.label2.Name = "label2";
            this.label2.Size = new Size(39, 15);
            this.label2.TabIndex = 34;
            this.label2.Text = "Hasta";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            this.label2.Visible = false;
            // 
            // FrmCorteCaja
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 27, 36);
            this.ClientSize = new Size(400, 200);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHasta);
            this.Controls.Add(this.txtDesde);
            this.Controls.Add(this.btnGenerarRango);
            this.Controls.Add(this.btnGenerarXML);
            this.Controls.Add(this.picEspera);
            this.Controls.Add(this.lblImpreso);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnSalir);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCorteCaja";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmCortes";
            this.Load += new EventHandler(this.FrmCorteCaja_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sucursalBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resolucionFiscalBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arqueosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arqueosDetalleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arqueosRangoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEspera)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

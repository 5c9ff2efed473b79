/*
 * Keeps one process-wide set of settings for the add-ons: company and branch ids, data source
 * names, database connection strings, service keys and addresses, XML file paths, printer names
 * and feature switches. Every value lives in a private static field behind a plain get/set
 * property with no checks, so any caller can read or replace it and all callers share the result.
 * Fields seeded from Config and from the current directory are read once, when the type is
 * initialized, and a later change there is not seen unless a setter is called. Null-seeded fields
 * and false switches stay that way until some caller assigns them.
 */
using System;

namespace ZalleVel.Utils
{
    /// <summary>
    /// If any field initializer below throws, for example while reading a Config member, the
    /// runtime raises a TypeInitializationException, and every later use of this class fails the
    /// same way.
    /// </summary>
    public static class ParametrosGenerales
    {
        private static string ipPromerica = ConfigTEF.IpPromerica;
        /// <summary>
        /// Both ids start at 0 and change only through their setters, so code that reads them
        /// before setup gets 0 rather than an error.
        /// </summary>
        private static int idEmpresa = 0;
        private static int idSucursal = 0;
        private static string dsnValtanex = "valtanex_sucursal";
        private static string dsnWeb = "web_server_gl";
        private static int tiempoBusqueda = 2000;
        private static string usuarioApi = @"demo";
        private static string llaveApi = null;
        /// <summary>
        /// The verbatim literal spans several lines, so the stored string keeps the line breaks and
        /// indentation between the keys; only the Config values, the password among them, are
        /// spliced in.
        /// </summary>
        private static string strCnxDRADEVO = @"Data Source=" + Config.DataSource + @";
                                            Initial Catalog=" + Config.DataBase + @";
                                            User ID=" + Config.UserName + @";
                                            Password=" + Config.Password;
        /// <summary>
        /// Same layout as the string above, but it points at Config.HostManager, the same value
        /// that seeds ipCentral, and uses a fixed catalog name.
        /// </summary>
        private static string strCnxDRADEVOCentral = @"Data Source=" + Config.HostManager + @";
                                                    Initial Catalog=TALVATOR;
                                                    User ID=" + Config.UserName + @";
                                                    Password=" + Config.Password + ";";
        /// <summary>
        /// Unlike the two strings above, this one and the next take nothing from Config and hold
        /// no user or password: the whole string, credentials included, comes from the Parametros
        /// table (CNX_SPRING, CNX_PRIMAVERA) or through the setter.
        /// </summary>
        private static string strCnxSpring = @"Data Source=192.168.1.3;
                                                    Initial Catalog=GLPLUGINS;";
        private static string strCnxPrimavera = @"Data Source=172.26.16.4;
                                                    Initial Catalog=db_obvirix;";
        /// <summary>
        /// Written in the key style Npgsql reads (Host, Database, Search Path) and on a single
        /// line, so it has no embedded line breaks. Its user and password come with CNX_CENTRAL.
        /// </summary>
        private static string strCnxValtanexCentral = @"Host=192.168.1.11;Database=valtanex;Search Path=valtanex";
        /// <summary>
        /// Each path is the working directory at initialization, then '/', then a Config value,
        /// joined by plain concatenation rather than Path.Combine. With a working directory of
        /// C:\pos and a Config value of arqueo.xml, the result is C:\pos/arqueo.xml, which Windows
        /// accepts. A later change of working directory does not move these paths.
        /// </summary>
        private static string rutaXMLTotalizar = System.IO.Directory.GetCurrentDirectory() + "/" + Config.PathTotalizar;
        private static string rutaXMLGuardarDocumento = System.IO.Directory.GetCurrentDirectory() + "/" + Config.PathGuardarDocumento;
        private static string rutaXMLEmpaques = System.IO.Directory.GetCurrentDirectory() + "/" + Config.PathEmpaques;
        private static string rutaXMLLealtad = System.IO.Directory.GetCurrentDirectory() + "/" + Config.PathLealtad;
        private static string rutaXMLArqueo = System.IO.Directory.GetCurrentDirectory() + "/" + Config.PathArqueo;
        private static string rutaXMLPlugin14 = System.IO.Directory.GetCurrentDirectory() + "/" + Config.PathPlugin14;
        private static string rutaConfig = System.IO.Directory.GetCurrentDirectory() + "/" + Config.PathConfig;
        /// <summary>
        /// These three stay null until they are assigned, so readers must allow for null.
        /// </summary>
        private static string formaPagoLealtad = null;
        private static string formaPagoCreditoEmpleado = null;
        private static string version = null;
        private static string claveSalir = @"salir";
        private static int tiempoBusquedaTEF = 5000;
        private static string rutaSalidaTEF = ConfigTEF.PathTEF;
        private static string archivoSalidaTEF = ConfigTEF.FileName;
        private static string ipCentral = Config.HostManager;
        private static string pathExe = Config.PathExe;
        /// <summary>
        /// Every feature switch defaults to false, so each feature is off until a caller sets its
        /// flag.
        /// </summary>
        private static bool aplicaCreditoEmpleado = false;
        private static bool aplicaDescuentoEmpleado = false;
        private static bool aplicaAcumulacionClienteEstrella = false;
        private static bool aplicaCanjeClienteEstrella = false;
        private static bool aplicaNotificacionesCliente = false;
        private static bool aplicaCuponesPromocion = false;

        private static string msjPedidoBienvenida = null;
        private static string msjPedidoListo = null;

        private static string impresoraTicket = Config.TicketPrinter;
        private static string impresoraFactura = Config.FacturaPrinter;
        private static string impresoraCorte = Config.CortePrinter;
        private static string smsApiUrl = null;
        private static string smsApiKey = null;
        private static bool aplicaCertificadoRegalo = false;

        private static string terminalIDBAC = null;
        /// <summary>
        /// Held as a string rather than a bool; it starts as "0", so callers compare text, not
        /// truth values.
        /// </summary>
        private static string isTablet = "0";

        private static bool aplicaTokenEmpleado = false;

        private static string correoPedidosPendientes = null;

        private static string apiKeyCotizador = null;
        private static string uriCotizador = "http://203.0.113.10:9696/api";

        private static string uriAPILealtad = "http://localhost:8080/clienteestrella/";

        private static string uriAPIEmpleados = "http://203.0.113.18:9091/api/";

        private static string uriApiOKY = null;
        private static string apiKeyOKY = null;
        private static string usuarioOKY = null;
        private static string sucursalOKY = null;
        private static bool aplicaCuponesOKY = false;

        /// <summary>
        /// None of the pass-through properties validates its input, so a null or out-of-range value
        /// is stored as given and seen by every later reader.
        /// </summary>
        public static int IdEmpresa
        {
            get { return idEmpresa; }
            set { idEmpresa = value; }
        }

        public static string IpPromerica
        {
            get { return ipPromerica; }
            set { ipPromerica = value; }
        }

        public static int IdSucursal
        {
            get { return idSucursal; }
            set { idSucursal = value; }
        }

        public static string DSNValtanex
        {
            get { return dsnValtanex; }
            set { dsnValtanex = value; }
        }

        public static string DSNWeb
        {
            get { return dsnWeb; }
            set { dsnWeb = value; }
        }

        public static int TiempoBusqueda
        {
            get { return tiempoBusqueda; }
            set { tiempoBusqueda = value; }
        }

        public static string UsuarioApi
        {
            get { return usuarioApi; }
            set { usuarioApi = value; }
        }

        public static string LlaveApi
        {
            get { return llaveApi; }
            set { llaveApi = value; }
        }

        /// <summary>
        /// Callers that read this property each time they open a connection pick up a replaced
        /// value; a copy taken earlier keeps the old string.
        /// </summary>
        public static string StrCnxDRADEVO
        {
            get { return strCnxDRADEVO; }
            set { strCnxDRADEVO = value; }
        }

        public static string StrCnxDRADEVOCentral
        {
            get { return strCnxDRADEVOCentral; }
            set { strCnxDRADEVOCentral = value; }
        }

        public static string StrCnxSpring
        {
            get { return strCnxSpring; }
            set { strCnxSpring = value; }
        }

        public static string StrCnxPrimavera
        {
            get { return strCnxPrimavera; }
            set { strCnxPrimavera = value; }
        }

        public static string StrCnxValtanexCentral
        {
            get { return strCnxValtanexCentral; }
            set { strCnxValtanexCentral = value; }
        }

        public static string RutaXMLTotalizar
        {
            get { return rutaXMLTotalizar; }
            set { rutaXMLTotalizar = value; }
        }

        public static string RutaXMLGuardarDocumento
        {
            get { return rutaXMLGuardarDocumento; }
            set { rutaXMLGuardarDocumento = value; }
        }

        public static string RutaXMLEmpaques
        {
            get { return rutaXMLEmpaques; }
            set { rutaXMLEmpaques = value; }
        }

        public static string RutaXMLLealtad
        {
            get { return rutaXMLLealtad; }
            set { rutaXMLLealtad = value; }
        }

        public static string RutaXMLArqueo
        {
            get { return rutaXMLArqueo; }
            set { rutaXMLArqueo = value; }
        }

        public static string RutaXMLPlugin14
        {
            get { return rutaXMLPlugin14; }
            set { rutaXMLPlugin14 = value; }
        }

        /// <summary>
        /// Exposes the field rutaConfig under the name RutaXMLConfig, in line with the other XML
        /// path properties.
        /// </summary>
        public static string RutaXMLConfig
        {
            get { return rutaConfig; }
            set { rutaConfig = value; }
        }

        public static string FormaPagoLealtad
        {
            get { return formaPagoLealtad; }
            set { formaPagoLealtad = value; }
        }

        public static string FormaPagoCreditoEmpleado
        {
            get { return formaPagoCreditoEmpleado; }
            set { formaPagoCreditoEmpleado = value; }
        }

        /// <summary>
        /// Version starts null, and nothing in this class fills it.
        /// </summary>
        public static string Version
        {
            get { return version; }
            set { version = value; }
        }

        public static string ClaveSalir
        {
            get { return claveSalir; }
            set { claveSalir = value; }
        }

        /// <summary>
        /// This value is separate from TiempoBusqueda and has its own default (5000 against 2000),
        /// so changing one does not affect the other.
        /// </summary>
        public static int TiempoBusquedaTEF
        {
            get { return tiempoBusquedaTEF; }
            set { tiempoBusquedaTEF = value; }
        }

        /// <summary>
        /// Route and file name are both taken from Config at initialization and kept as two values;
        /// this class never joins them.
        /// </summary>
        public static string RutaSalidaTEF
        {
            get { return rutaSalidaTEF; }
            set { rutaSalidaTEF = value; }
        }

        public static string ArchivoSalidaTEF
        {
            get { return archivoSalidaTEF; }
            set { archivoSalidaTEF = value; }
        }

        public static string IPCentral
        {
            get { return ipCentral; }
            set { ipCentral = value; }
        }

        public static string PathExe
        {
            get { return pathExe; }
            set { pathExe = value; }
        }

        /// <summary>
        /// Printer names are captured from Config once; setting one here changes what later readers
        /// get without touching Config.
        /// </summary>
        public static string ImpresoraTicket {
            get { return impresoraTicket; }
            set { impresoraTicket = value; }
        }

        public static string ImpresoraFactura {
            get { return impresoraFactura; }
            set { impresoraFactura = value; }
        }
        
        public static string ImpresoraCorte
        {
            get { return impresoraCorte; }
            set { impresoraCorte = value; }
        }

        public static bool AplicaCreditoEmpleado {
            get { return aplicaCreditoEmpleado; }
            set { aplicaCreditoEmpleado = value; }
        }

        public static bool AplicaDescuentoEmpleado {
            get { return aplicaDescuentoEmpleado; }
            set { aplicaDescuentoEmpleado = value; }
        }

        public static bool AplicaAcumulacionClienteEstrella {
            get { return aplicaAcumulacionClienteEstrella; }
            set { aplicaAcumulacionClienteEstrella = value; }
        }

        public static bool AplicaCanjeClienteEstrella {
            get { return aplicaCanjeClienteEstrella; }
            set { aplicaCanjeClienteEstrella = value; }
        }

        public static bool AplicaNotificacionesCliente {
            get { return aplicaNotificacionesCliente; }
            set { aplicaNotificacionesCliente = value; }
        }

        public static bool AplicaCuponesPromocion {
            get { return aplicaCuponesPromocion; }
            set { aplicaCuponesPromocion = value; }
        }

        public static string MsjPedidoBienvenida {
            get { return msjPedidoBienvenida; }
            set { msjPedidoBienvenida = value; }
        }

        public static string MsjPedidoListo {
            get { return msjPedidoListo; }
            set { msjPedidoListo = value; }
        }

        /// <summary>
        /// The SMS address and key both start null and stay null until each is set through its
        /// property.
        /// </summary>
        public static string SmsApiUrl {
            get { return smsApiUrl; }
            set { smsApiUrl = value; }
        }

        public static string SmsApiKey {
            get { return smsApiKey; }
            set { smsApiKey = value; }
        }

        public static bool AplicaCertificadoRegalo {
            get { return aplicaCertificadoRegalo; }
            set { aplicaCertificadoRegalo = value; }
        }

        public static string TerminalIDBAC {
            get { return terminalIDBAC; }
            set { terminalIDBAC = value; }
        }

        public static string IsTablet {
            get { return isTablet; }
            set { isTablet = value; }
        }

        public static bool AplicaTokenEmpleado
        {
            get { return aplicaTokenEmpleado; }
            set { aplicaTokenEmpleado = value; }
        }

        public static string CorreoPedidosPendientes
        {
            get { return correoPedidosPendientes; }
            set { correoPedidosPendientes = value; }
        }

        /// <summary>
        /// Unlike the SMS settings, the Cotizador address has a non-null default, so callers get a
        /// value even without setup; its key, like the SMS key, stays null until it is set.
        /// </summary>
        public static string ApiKeyCotizador
        {
            get { return apiKeyCotizador; }
            set { apiKeyCotizador = value; }
        }

        public static string UriCotizador
        {
            get { return uriCotizador; }
            set { uriCotizador = value; }
        }

        /// <summary>
        /// Starts with a fixed default rather than a Config value, so it does not follow the other
        /// host settings.
        /// </summary>
        public static string UriAPILealtad
        {
            get { return uriAPILealtad; }
            set { uriAPILealtad = value; }
        }

        public static string UriAPIEmpleados
        {
            get { return uriAPIEmpleados; }
            set { uriAPIEmpleados = value; }
        }

        public static string UriApiOKY
        {
            get { return uriApiOKY; }
            set { uriApiOKY = value; }
        }

        public static string ApiKeyOKY
        {
            get { return apiKeyOKY; }
            set { apiKeyOKY = value; }
        }

        public static string UsuarioOKY
        {
            get { return usuarioOKY; }
            set { usuarioOKY = value; }
        }

        public static string SucursalOKY
        {
            get { return sucursalOKY; }
            set { sucursalOKY = value; }
        }

        public static bool AplicaCuponesOKY
        {
            get { return aplicaCuponesOKY; }
            set { aplicaCuponesOKY = value; }
        }
    }
}

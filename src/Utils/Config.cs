/*
 * Holds process-wide settings as static, settable string properties with no defaults, so every
 * value is null until something assigns it. Connection parts, file paths, a host and printer names
 * all share this one global state.
 */
using System;

namespace ZalleVel.Utils
{
    /// <summary>
    /// Valores leidos del archivo appsettings.json del complemento (ver Init.InitializeComponent).
    /// </summary>
    public static class Config
    {
        public static String DataSource { get; set; }
        public static String DataBase { get; set; }
        public static String UserName { get; set; }
        public static String Password { get; set; }
        public static String PathTotalizar { get; set; }
        public static String PathGuardarDocumento { get; set; }
        public static String PathEmpaques { get; set; }
        public static String PathLealtad { get; set; }
        public static String PathArqueo { get; set; }
        public static String PathPlugin14 { get; set; }
        public static String HostManager { get; set; }
        public static String PathConfig { get; set; }
        public static String PathExe { get; set; }
        public static String TicketPrinter { get; set; }
        public static String FacturaPrinter { get; set; }
        public static String CortePrinter { get; set; }
        /// <summary>
        /// Stored as text rather than a bool, so readers must compare or parse its string value.
        /// </summary>
        public static String IsTablet { get; set; }
    }
}

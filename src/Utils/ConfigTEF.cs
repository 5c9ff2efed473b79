/*
 * Holds process-wide settings as static auto-properties: database connection details, file and
 * plugin paths, service names, a ticket printer name, an IP address and a terminal ID. Nothing is
 * validated or persisted here, so whichever code assigns a value last is what every reader sees.
 */
using System;

namespace ZalleVel.Utils
{
    public static class ConfigTEF
    {
        public static String DataSource
        {
            get; set;
        }
        public static String DataBase
        {
            get; set;
        }
        public static String UserName
        {
            get; set;
        }
        public static String Password
        {
            get; set;
        }
        public static String PathTEF
        {
            get; set;
        }
        public static String FileName
        {
            get; set;
        }
        public static String PathPlugin
        {
            get; set;
        }
        public static String StarService
        {
            get;set;
        }
        public static String DRADEVOService
        {
            get; set;
        }

        /// <summary>
        /// Initializers give this and TicketPrinter defaults that hold until code assigns them.
        /// </summary>
        public static int SMSNotificationTime
        {
            get; set;
        } = 5000;
        public static String TicketPrinter
        {
            get; set;
        } = "TICKET";
        public static string IpPromerica
        {
            get; set;
        }
        public static string TerminalIDBAC
        {
            get; set;
        }
    }
}

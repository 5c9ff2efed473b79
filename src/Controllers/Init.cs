/*
 * Reads JSON settings files into the static Config and ConfigTEF classes, then copies values and
 * derived paths into ParametrosGenerales for the rest of the program. Init is a lazily created
 * singleton with two loaders: one for the application or plugin appsettings, and one for a TEF
 * settings file at a fixed path. If the TEF loader runs after the main one, it overwrites the
 * ticket printer and, unless told otherwise, the connection string.
 */
using ZalleVel.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.IO;



namespace ZalleVel.Controllers
{
    public class Init
    {
        private static Init instance;

        protected Init() { }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on later calls.
        /// </summary>
        public static Init Instance()
        {
            if (instance == null)
            {
                instance = new Init();
            }
            return instance;
        }


        /// <summary>
        /// pathPlugin selects glplugins\appsettings.json under the current directory; otherwise
        /// appsettings.json in that directory is used. Path settings read from the file are then
        /// prefixed with the current directory and "/".
        /// </summary>
        public void InitializeComponent(bool pathPlugin = true)
        {
            string path = "";
            if (pathPlugin)
            {
                path = Environment.CurrentDirectory + "\\glplugins\\appsettings.json";
            }
            else
            {
                path = Environment.CurrentDirectory + "\\appsettings.json";
            }
            


            using (FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                using (StreamReader streamReader = new StreamReader(fileStream))
                {
                    dynamic obj = JsonConvert.DeserializeObject(streamReader.ReadToEnd());

                    if (obj != null)
                    {
                        Config.DataSource = obj["DataSource"];
                        Config.DataBase = obj["DataBase"];
                        Config.UserName = obj["UserName"];
                        Config.Password = obj["Password"];
                        Config.PathTotalizar = obj["PathTotalizar"];
                        Config.PathGuardarDocumento = obj["PathGuardarDocumento"];
                        Config.PathEmpaques = obj["PathEmpaques"];
                        Config.PathLealtad = obj["PathLealtad"];
                        Config.PathArqueo = obj["PathArqueo"];
                        Config.PathPlugin14 = obj["PathPlugin14"];
                        Config.HostManager = obj["HostManager"];
                        Config.PathConfig = obj["PathConfig"];
                        Config.PathExe = obj["PathExe"];
                        Config.TicketPrinter = obj["TicketPrinter"];
                        Config.FacturaPrinter = obj["FacturaPrinter"];
                        Config.CortePrinter = obj["CortePrinter"];
                        Config.IsTablet = obj["IsTablet"];
                    }
                    else
                    {
                        throw new Exception(Environment.CurrentDirectory + " No se encontró la ruta del archivo appsettings");
                    }
                }
            }



            Utils.ParametrosGenerales.StrCnxDRADEVO = string.Format("Data Source={0}; Database={1};User Id={2};Password={3}",
                                                                                        Config.DataSource, Config.DataBase, Config.UserName, Config.Password);
            Utils.ParametrosGenerales.RutaXMLTotalizar = Directory.GetCurrentDirectory() + "/" + Config.PathTotalizar;
            Utils.ParametrosGenerales.RutaXMLGuardarDocumento = Directory.GetCurrentDirectory() + "/" + Config.PathGuardarDocumento;
            Utils.ParametrosGenerales.RutaXMLEmpaques = Directory.GetCurrentDirectory() + "/" + Config.PathEmpaques;
            Utils.ParametrosGenerales.RutaXMLLealtad = Directory.GetCurrentDirectory() + "/" + Config.PathLealtad;
            Utils.ParametrosGenerales.RutaXMLArqueo = Directory.GetCurrentDirectory() + "/" + Config.PathArqueo;
            Utils.ParametrosGenerales.RutaXMLPlugin14 = Directory.GetCurrentDirectory() + "/" + Config.PathPlugin14;
            Utils.ParametrosGenerales.IPCentral = Config.HostManager;
            Utils.ParametrosGenerales.PathExe = Directory.GetCurrentDirectory() + "/" + Config.PathExe;
            Utils.ParametrosGenerales.RutaXMLConfig = Directory.GetCurrentDirectory() + "/" + Config.PathConfig;

            Utils.ParametrosGenerales.ImpresoraTicket = Config.TicketPrinter;
            Utils.ParametrosGenerales.ImpresoraFactura = Config.FacturaPrinter;
            Utils.ParametrosGenerales.ImpresoraCorte = Config.CortePrinter;
            Utils.ParametrosGenerales.IsTablet = Config.IsTablet;
        }


        public void InitializeTEFComponent(bool mantenerStrCnxDRADEVO = false)
        {
            // OpenOrCreate creates the file empty if it is missing. An empty file deserializes to
            // null and reaches the throw below.
            using (FileStream fileStream = new FileStream(@"C:\TEFGL\SERVICE\PLUGINS\appsettings.json", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                using (StreamReader streamReader = new StreamReader(fileStream))
                {
                    dynamic obj = JsonConvert.DeserializeObject(streamReader.ReadToEnd());

                    if (obj != null)
                    {
                        ConfigTEF.DataSource = obj["DataSource"];
                        ConfigTEF.DataBase = obj["DataBase"];
                        ConfigTEF.UserName = obj["UserName"];
                        ConfigTEF.Password = obj["Password"];
                        ConfigTEF.PathTEF = obj["PathTEF"];
                        ConfigTEF.FileName = obj["FileName"];
                        ConfigTEF.PathPlugin = obj["PathPlugin"];
                        ConfigTEF.StarService = obj["StarService"];
                        ConfigTEF.DRADEVOService = obj["DRADEVOService"];
                        ConfigTEF.IpPromerica = obj["IpPromerica"];
                        ConfigTEF.TerminalIDBAC = obj["TerminalIDBAC"];
                        ConfigTEF.SMSNotificationTime = obj["SMSNotificationTime"];
                        ConfigTEF.TicketPrinter = obj["TicketPrinter"];
                    }
                    else
                    {
                        throw new Exception(Environment.CurrentDirectory + " No se encontró la ruta del archivo appsettings");
                    }
                }
            }



            // When mantenerStrCnxDRADEVO is true, the existing connection string is kept, for
            // example one built by InitializeComponent. Otherwise it is rebuilt from the TEF
            // database fields.
            Utils.ParametrosGenerales.StrCnxDRADEVO = mantenerStrCnxDRADEVO?
                                                  Utils.ParametrosGenerales.StrCnxDRADEVO :
                                                  string.Format("Data Source={0}; Database={1};User Id={2};Password={3}",
                                                                                        ConfigTEF.DataSource, ConfigTEF.DataBase, ConfigTEF.UserName, ConfigTEF.Password);
            Utils.ParametrosGenerales.RutaSalidaTEF = ConfigTEF.PathTEF;
            Utils.ParametrosGenerales.ArchivoSalidaTEF = ConfigTEF.FileName;
            Utils.ParametrosGenerales.IpPromerica = ConfigTEF.IpPromerica;
            Utils.ParametrosGenerales.TerminalIDBAC = ConfigTEF.TerminalIDBAC;

            // This replaces any ticket printer already set by InitializeComponent.
            Utils.ParametrosGenerales.ImpresoraTicket = ConfigTEF.TicketPrinter;
        }
    }
}

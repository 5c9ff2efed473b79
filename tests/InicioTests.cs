using System.Collections.Generic;
using System.IO;
using Xunit;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Tests
{
    public class InicioTests
    {
        public InicioTests()
        {
            Entorno.Iniciar();
        }

        [Fact]
        public void ParametrosDelPOSLleganAParametrosGenerales()
        {
            MetodosGenerales.InicializarParametros();

            Assert.Equal("http://127.0.0.1:58080/clienteestrella/", ParametrosGenerales.UriAPILealtad);
            Assert.True(ParametrosGenerales.AplicaCreditoEmpleado);
            Assert.True(ParametrosGenerales.AplicaCuponesOKY);
            Assert.Equal("http://127.0.0.1:58080", ParametrosGenerales.UriApiOKY);
            Assert.Equal("http://127.0.0.1:58080/cotizador/api", ParametrosGenerales.UriCotizador);
            Assert.Equal(58025, MailProvider.SMTPPort);
            Assert.EndsWith("glplugins/plugin14.xml", ParametrosGenerales.RutaXMLPlugin14);
        }

        [Fact]
        public void ProcedimientoRecibeValoresPosicionales()
        {
            MetodosGenerales.InicializarParametros();
            var parametros = new List<Parametros>();

            Assert.True(new CtrlParametros().Obtener("SMS_API_KEY", ref parametros));
            Assert.Equal("clave-sms-local", Assert.Single(parametros).Valor);
            Assert.Equal(7, MetodosGenerales.ObtenerFO());
        }

        [Fact]
        public void OperacionSinFormularioNoEstaDisponible()
        {
            using (var dialogos = new Dialogos())
            {
                Program.Main(new[] { "oCorteListado" });
                Program.Main(new[] { "10" });

                Assert.Equal(new[] { "La operación 'oCorteListado' no está disponible.", "La operación '10' no está disponible." }, dialogos.Mensajes);
            }
        }
    
        [Fact]
        public void ServicioTEFCargaSuArchivoDeConfiguracion()
        {
            // Bajo Mono la ruta C:\TEFGL\... se resuelve relativa al directorio de trabajo.
            Directory.CreateDirectory("C:/TEFGL/SERVICE/PLUGINS");
            File.WriteAllText("C:/TEFGL/SERVICE/PLUGINS/appsettings.json",
                "{ 'DataSource': 'otro', 'DataBase': 'otra', 'UserName': 'tef', 'PathTEF': 'C:/TEFGL/SALIDA', 'FileName': 'respuesta.txt', " +
                "'IpPromerica': '127.0.0.1', 'TerminalIDBAC': 'T-77', 'SMSNotificationTime': 9000, 'TicketPrinter': 'CAJA1' }");
            var cadena = ParametrosGenerales.StrCnxDRADEVO;

            Init.Instance().InitializeTEFComponent(true);

            Assert.Equal(cadena, ParametrosGenerales.StrCnxDRADEVO);
            Assert.Equal("C:/TEFGL/SALIDA", ParametrosGenerales.RutaSalidaTEF);
            Assert.Equal("respuesta.txt", ParametrosGenerales.ArchivoSalidaTEF);
            Assert.Equal("T-77", ParametrosGenerales.TerminalIDBAC);
            Assert.Equal("CAJA1", ParametrosGenerales.ImpresoraTicket);
            Assert.Equal(9000, ConfigTEF.SMSNotificationTime);
        }
    }
}

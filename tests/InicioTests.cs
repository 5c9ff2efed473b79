/*
 * Integration tests that check how MetodosGenerales.InicializarParametros fills
 * ParametrosGenerales from the configuration and from the PARAMETROS table. They also check that
 * the ODBC and PostgreSQL connection wrappers reopen after closing, that DataTableToList turns
 * DBNull into null, that Program.Main reports operations it cannot open, and that the TEF
 * component reads its JSON settings. Tests that change Config.Password or the PARAMETROS table put
 * the old value back in a finally block, so later tests see the original state.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Tests
{
    public class InicioTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the environment is started again before
        /// every test method.
        /// </summary>
        public InicioTests()
        {
            Entorno.Iniciar();
        }

        [Fact]
        public void ParametrosDelPOSLleganAParametrosGenerales()
        {
            // The properties are only filled by this call; the asserts fix the exact values it
            // should produce, including MailProvider.SMTPPort, which it sets as well.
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
        public void ClaveDeLaBaseSeTomaDeLaConfiguracion()
        {
            // The saved password lets the finally block restore Config.Password and run the
            // initialisation again, so other tests do not get the test password in their
            // connection string.
            var clave = Config.Password;
            try
            {
                Config.Password = "clave-de-prueba";
                MetodosGenerales.InicializarParametros();

                // The password is expected as the last segment of the connection string.
                Assert.EndsWith("Password=clave-de-prueba", ParametrosGenerales.StrCnxDRADEVO);
                Assert.Equal("<api-key>", ParametrosGenerales.LlaveApi);
            }
            finally
            {
                Config.Password = clave;
                MetodosGenerales.InicializarParametros();
            }
        }

        [Fact]
        public void ParametroAusenteQuedaVacio()
        {
            // DELETE ... RETURNING hands back the removed value, and Single makes the test fail at
            // once if the key was missing or duplicated before it started.
            var valor = Entorno.Consultar("icgfrontrest", "DELETE FROM PARAMETROS WHERE CLAVE = 'MSJ_PED_BNV' RETURNING VALOR").Single();
            try
            {
                MetodosGenerales.InicializarParametros();

                // A key missing from PARAMETROS leaves its property null, while the other keys
                // still load normally.
                Assert.Null(ParametrosGenerales.MsjPedidoBienvenida);
                Assert.Equal("Su pedido esta listo, puede pasar a recogerlo.", ParametrosGenerales.MsjPedidoListo);
            }
            finally
            {
                // Puts the row back with its original value; RETURNING gives Consultar a row to
                // read.
                Entorno.Consultar("icgfrontrest", "INSERT INTO PARAMETROS (NOMBRE, CLAVE, TIPO, VALOR) VALUES ('Mensaje pedido bienvenida', 'MSJ_PED_BNV', 'TEXTO', '" + valor + "') RETURNING CLAVE");
            }
        }

        [Fact]
        public void ConexionesSeReabrenTrasCerrarYEjecutanSentencias()
        {
            MetodosGenerales.InicializarParametros();
            var odbc = new ConexionODBC();
            Assert.True(odbc.Abrir(ParametrosGenerales.DSNWeb));
            Assert.True(odbc.Cerrar());
            // The second Abrir must succeed after Cerrar; MensajeError becomes the failure text if
            // it does not.
            Assert.True(odbc.Abrir(ParametrosGenerales.DSNWeb), odbc.MensajeError);
            // Setting the column to itself runs a real statement without changing data.
            Assert.True(odbc.Ejecutar("UPDATE membresias SET bloqueado = bloqueado WHERE membresia = 'CE-000801'"), odbc.MensajeError);

            var pgsql = new ConexionPgSQL();
            Assert.True(pgsql.Abrir(ParametrosGenerales.StrCnxValtanexCentral));
            Assert.True(pgsql.Cerrar());
            Assert.True(pgsql.Abrir(ParametrosGenerales.StrCnxValtanexCentral), pgsql.MensajeError);
        }

        /// <summary>
        /// The column names differ from these property names only in case, so the test expects
        /// DataTableToList to match them regardless of case.
        /// </summary>
        private class Anulables
        {
            public int? Numero { get; set; }
            public decimal? Monto { get; set; }
        }

        [Fact]
        public void TablaALaListaLlenaPropiedadesAnulables()
        {
            var tabla = new DataTable();
            tabla.Columns.Add("NUMERO", typeof(int));
            tabla.Columns.Add("MONTO", typeof(decimal));
            tabla.Rows.Add(5, 1.50m);
            // A row made only of DBNull must map to null, not to zero, in nullable properties.
            tabla.Rows.Add(System.DBNull.Value, System.DBNull.Value);

            var lista = MetodosGenerales.DataTableToList<Anulables>(tabla);

            Assert.Equal(5, lista[0].Numero);
            Assert.Equal(1.50m, lista[0].Monto);
            Assert.Null(lista[1].Numero);
        }

        [Fact]
        public void ProcedimientoRecibeValoresPosicionales()
        {
            MetodosGenerales.InicializarParametros();
            var parametros = new List<Parametros>();

            // Obtener fills the list through ref and returns true; Assert.Single also requires
            // exactly one row for the key.
            Assert.True(new CtrlParametros().Obtener("SMS_API_KEY", ref parametros));
            Assert.Equal("clave-sms-local", Assert.Single(parametros).Valor);
            Assert.Equal(7, MetodosGenerales.ObtenerFO());
        }

        [Fact]
        public void OperacionSinFormularioNoEstaDisponible()
        {
            // Dialogos collects the texts of the messages shown while it is in scope.
            using (var dialogos = new Dialogos())
            {
                Program.Main(new[] { "oCorteListado" });
                // A named operation and a numeric code both fail the same way, giving one message
                // per call, in call order.
                Program.Main(new[] { "10" });

                Assert.Equal(new[] { "La operación 'oCorteListado' no está disponible.", "La operación '10' no está disponible." }, dialogos.Mensajes);
            }
        }
    
        [Fact]
        public void ServicioTEFCargaSuArchivoDeConfiguracion()
        {
            // Bajo Mono la ruta C:\TEFGL\... se resuelve relativa al directorio de trabajo.
            Directory.CreateDirectory("C:/TEFGL/SERVICE/PLUGINS");
            // The JSON uses single-quoted keys and values; the settings loader is expected to
            // accept them.
            File.WriteAllText("C:/TEFGL/SERVICE/PLUGINS/appsettings.json",
                "{ 'DataSource': 'otro', 'DataBase': 'otra', 'UserName': 'tef', 'PathTEF': 'C:/TEFGL/SALIDA', 'FileName': 'respuesta.txt', " +
                "'IpPromerica': '127.0.0.1', 'TerminalIDBAC': 'T-77', 'SMSNotificationTime': 9000, 'TicketPrinter': 'CAJA1' }");
            // Captured so the test can show that the TEF settings leave the database connection
            // string unchanged, even though the file has DataSource, DataBase and UserName.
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

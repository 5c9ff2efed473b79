/*
 * End-to-end xUnit checks of the cash close. Each test writes an arqueo.xml body through Entorno
 * and runs the form that Program.CrearFormulario builds for an operation name inside a Dialogos
 * scope. It then reads back either the newest ARQUEOS row of that close type in icgfrontrest or
 * the XML the form leaves for the POS. The constructor runs Entorno.Iniciar, and xUnit builds a
 * new instance for each test, so every test starts from that setup. The cases cover a Z close with
 * totals, ranges, a cash difference and a pending-orders mail, plus an X close, a reprint, a cash
 * register without resolution data and an unreadable XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleVel.Tests
{
    public class CorteCajaTests
    {
        public CorteCajaTests()
        {
            Entorno.Iniciar();
        }

        /// <summary>
        /// Application.Run blocks until the form closes, so the form reads the arqueo.xml written
        /// just before. The Dialogos object is disposed when the run ends but is still returned, so
        /// callers can check its Mensajes.
        /// </summary>
        private static Dialogos Ejecutar(string pOperacion, string pArqueo)
        {
            Entorno.EscribirXML("arqueo.xml", pArqueo);
            var dialogos = new Dialogos();
            using (dialogos)
            {
                Application.Run(Program.CrearFormulario(pOperacion));
            }
            return dialogos;
        }

        /// <summary>
        /// Takes the row with the highest IDARQUEO of that type, so after several runs the newest
        /// close is read; Single fails the test when no row was saved.
        /// </summary>
        private static object Columna(string pColumna, string pTipo)
        {
            return Entorno.Consultar("icgfrontrest", "SELECT " + pColumna + " FROM ARQUEOS WHERE ARQUEO = '" + pTipo + "' ORDER BY IDARQUEO DESC LIMIT 1").Single();
        }

        [Fact]
        public void CorteZGuardaTotalesRangosYEnviaPendientes()
        {
            // Set one second back so that a mail file written in the same second as the start
            // still passes the write-time filter below.
            var inicio = DateTime.Now.AddSeconds(-1);

            Ejecutar("oCorte", "<tipoarqueo>Z</tipoarqueo><caja>1</caja><z>15</z><fo>7</fo><codvendedor>3</codvendedor>");

            Assert.Equal(15.0, Columna("NUMERO", "Z"));
            Assert.Equal("Ana Lopez", Columna("NOMBREVENDEDOR", "Z"));
            Assert.Equal("15-RES-CAJ-001-2026", Columna("RESOLUCION", "Z"));
            Assert.Equal("Sucursal Centro", Columna("NOMBRESUCURSAL", "Z"));
            // Compared to two decimals, since the stored value is read as a double that may not be
            // exact.
            Assert.Equal(31.3, (double)Columna("TKGRAVADO", "Z"), 2);
            Assert.Equal(5.0, Columna("TKEXENTO", "Z"));
            Assert.Equal(-4.0, Columna("XTKGRAVADO", "Z"));
            Assert.Equal(12.0, Columna("FCNOSUJETO", "Z"));
            Assert.Equal(113.0, Columna("CCFGRAVADO", "Z"));
            Assert.Equal(2, Columna("TKTRANSACCIONES", "Z"));
            Assert.Equal(1, Columna("XTKTRANSACCIONES", "Z"));
            Assert.Equal(101, Columna("TKINICIAL", "Z"));
            Assert.Equal(103, Columna("TKFINAL", "Z"));
            Assert.Equal(56, Columna("FCFINAL", "Z"));
            Assert.Equal(2.0, (double)Entorno.Consultar("icgfrontrest", "SELECT TOTALVENTAS - TOTALPAGOS FROM DESCUADRES WHERE Z = 15 ORDER BY IDDESCUADRE DESC").First(), 2);

            // Single demands exactly one new mail with that subject. The RCPT TO lines are in the
            // text because the SMTP stub saves the envelope lines ahead of the message body.
            var correo = Directory.GetFiles(Path.Combine(Path.GetTempPath(), "zallevel-correos"))
                .Where(x => File.GetLastWriteTime(x) >= inicio).Select(File.ReadAllText)
                .Single(x => x.Contains("Subject: DH-DRADEVO Pedidos Pendientes de Entrega"));
            Assert.Contains("RCPT TO:<gerencia@sucursal.example>", correo);
            Assert.Contains("RCPT TO:<bodega@sucursal.example>", correo);
        }

        [Fact]
        public void CorteXTomaSoloDocumentosSinZYAvisaPendientes()
        {
            var dialogos = Ejecutar("3", "<tipoarqueo>X</tipoarqueo><caja>1</caja><z>16</z><fo>7</fo><codvendedor>3</codvendedor>");

            Assert.Contains("Se han encontrado 1 pedidos pendientes de entrega, por favor verificar antes del cierre.", dialogos.Mensajes);
            Assert.Equal(7.5, Columna("TKGRAVADO", "X"));
            Assert.Equal(9.0, Columna("FCEXENTO", "X"));
            Assert.Equal(0.0, Columna("CCFGRAVADO", "X"));
            Assert.Equal(104, Columna("TKINICIAL", "X"));
            // The expected ranges start right after the ones the Z test expects to close (tickets
            // up to 103, invoices up to 56).
            Assert.Equal(57, Columna("FCINICIAL", "X"));
        }

        [Fact]
        public void ReimpresionMuestraElCorteGuardado()
        {
            Ejecutar("oCorte", "<tipoarqueo>Z</tipoarqueo><caja>1</caja><z>15</z><fo>7</fo><codvendedor>3</codvendedor>");

            var vista = Ejecutar("oCorteImpresion", "<tipoarqueo>Z</tipoarqueo><caja>1</caja><z>15</z><fo>7</fo><codvendedor>3</codvendedor>").Mensajes.Single();
            Assert.Contains("Tipo: Z", vista);
            Assert.Contains("Z: 15", vista);
            Assert.Contains("tkgravado: 31.3", vista);
            Assert.Contains("ccfgravado: 113", vista);
        }

        [Fact]
        public void CorteDeCajaSinResolucionNoSeGuarda()
        {
            var dialogos = Ejecutar("oCorte", "<tipoarqueo>Z</tipoarqueo><caja>9</caja><z>99</z><fo>7</fo><codvendedor>3</codvendedor>");

            Assert.Equal(new[] { "Ocurrio un error al cargar los datos de sucursal" }, dialogos.Mensajes);
            // count(*) comes back as a long, hence 0L; no ARQUEOS row may exist for cash register
            // 9.
            Assert.Equal(0L, Entorno.Consultar("icgfrontrest", "SELECT count(*) FROM ARQUEOS WHERE CAJA = 9").Single());
        }

        [Fact]
        public void ArqueoIlegibleDevuelveErrorAlPOS()
        {
            // With caja not a number and the other fields missing, no message box appears; the
            // error reaches the POS only through arqueo.xml.
            Assert.Empty(Ejecutar("oCorte", "<tipoarqueo>Z</tipoarqueo><caja>uno</caja>").Mensajes);

            var xml = Entorno.LeerXML("arqueo.xml");
            Assert.Contains("<correcta>0</correcta>", xml);
            Assert.Contains("<accionsiincorrecta>1</accionsiincorrecta>", xml);
            Assert.Contains("<msg>", xml);
        }
    }
}

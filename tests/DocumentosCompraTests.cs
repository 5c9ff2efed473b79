/*
 * Tests the purchase-document save flow from start to finish. Most tests write the plugin14.xml
 * document the POS would leave, then run the form built for "oGuardarDocumento" on its own message
 * loop. A Dialogos instance answers message boxes and chosen forms while that loop runs.
 * Afterwards the tests check the captured message texts, rows in the icgfrontrest database and the
 * quotation service's data over HTTP. The validation test instead calls CtrlPedCompraCab.Validar
 * directly on orders it inserts into PEDCOMPRACAB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Tests
{
    public class DocumentosCompraTests
    {
        public DocumentosCompraTests()
        {
            // Touching Entorno runs its static setup once per test run: it copies the sample POS
            // folder to a temp folder, makes it the current directory and initializes the plugin.
            // This must happen before any test reads or writes plugin files.
            Entorno.Iniciar();
        }

        /// <summary>
        /// Writes the document, optionally registers a handler that clicks pBoton on pFormulario,
        /// and runs the save form until it closes. pRespuesta is the answer given to every message
        /// box. The returned Dialogos has its timer disposed, but Mensajes still holds every text
        /// captured during the run.
        /// </summary>
        private static Dialogos Guardar(string pDocumento, DialogResult pRespuesta, string pFormulario = null, string pBoton = null)
        {
            Entorno.EscribirXML("plugin14.xml", pDocumento);
            // Created outside the using statement so it can still be returned; disposing only
            // stops the timer.
            var dialogos = new Dialogos(pRespuesta);
            using (dialogos)
            {
                if (pFormulario != null)
                {
                    dialogos.Responder(pFormulario, f =>
                    {
                        var boton = f.Controls.Find(pBoton, true).Single();
                        // Returning false leaves the form unmarked, so the 100 ms timer tries
                        // again until the button is usable. Returning true marks the form as
                        // handled so it is never clicked twice.
                        if (!boton.Visible || !boton.Enabled) return false;
                        // Clic posts PerformClick through BeginInvoke, so any modal form the click
                        // opens runs outside the timer tick.
                        Dialogos.Clic(f, pBoton);
                        return true;
                    });
                }
                // Blocks until the save form closes; the Dialogos timer keeps firing on this
                // message loop.
                Application.Run(Program.CrearFormulario("oGuardarDocumento"));
            }
            return dialogos;
        }

        [Fact]
        public void PedidoAPlantaSeEnviaAlCotizador()
        {
            // An order to supplier 9997; the validation form is confirmed with btnAceptar.
            var dialogos = Guardar("<tipodoc>PEDCOMPRA</tipodoc><fo>7</fo><serie>PC01</serie><numero>501</numero><n>B</n><codvendedor>3</codvendedor><codproveedor>9997</codproveedor>",
                                   DialogResult.OK, "FrmValidarPedidoCotizador", "btnAceptar");

            Assert.Contains("Pedido Confirmado con Exito!", dialogos.Mensajes);
            // Single fails the test unless exactly one order row matches; int.Parse throws if
            // SUPEDIDO was left empty or null.
            var numero = int.Parse((string)Entorno.Consultar("icgfrontrest", "SELECT SUPEDIDO FROM PEDCOMPRACAB WHERE NUMSERIE = 'PC01' AND NUMPEDIDO = 501").Single());
            Assert.True(numero > 9001);
        }

        [Fact]
        public void AlbaranDePlantaRecibeElDespachoYAvisaDiferencias()
        {
            // Every confirmation is answered with Yes, and the order list form is accepted with
            // btnAceptar.
            var dialogos = Guardar("<tipodoc>ALBCOMPRA</tipodoc><fo>7</fo><serie>AC01</serie><numero>300</numero><n>B</n><codvendedor>3</codvendedor><codproveedor>9997</codproveedor>",
                                   DialogResult.Yes, "FrmListadoPedidosCotizador", "btnAceptar");

            // The difference notice must name the line whose counted quantity differs and must
            // leave out PAN-FR.
            Assert.Contains(dialogos.Mensajes, x => x.StartsWith("Los siguientes productos tienen diferencia entre el Albaran de Compra y el Despacho")
                                                    && x.Contains("PAN-DL - PAN DULCE 3.00 / 0.00") && !x.Contains("PAN-FR"));
            Assert.Contains("Se ha recibido el despacho correctamente", dialogos.Mensajes);
            using (var cliente = new HttpClient())
            {
                cliente.DefaultRequestHeaders.Add("x-api-key", "clave-cotizador-local");
                // Blocks on .Result and reads the dispatch for serie PC01, order 500, from the
                // quotation service, using the same API key header as the other calls.
                var despachos = cliente.GetStringAsync(ParametrosGenerales.UriCotizador + "/PedidoService/DespachoRecepcion/7/9997?numSerie=PC01&numPedido=500").Result;
                Assert.Contains("\"EstadoDespacho\":\"Recibido\"", despachos);
                Assert.Contains("\"IdUsuarioRecibido\":3", despachos);
            }
        }

        [Fact]
        public void AlbaranConDespachoYaContadoGuardaTodasLasLineas()
        {
            // Loads ParametrosGenerales here because the setup call below needs UriCotizador
            // before any form runs.
            MetodosGenerales.InicializarParametros();
            // Un conteo anterior dejo 8 de los 10 panes franceses; el albaran recibe los 10.
            using (var cliente = new HttpClient())
            {
                cliente.DefaultRequestHeaders.Add("x-api-key", "clave-cotizador-local");
                // Records a received quantity of 8 for detail Id 1 and leaves the dispatch in
                // state Despachado, as a partial count would.
                var conteo = new StringContent("{\"Recibido\":false,\"IdUsuarioRecibido\":0,\"EstadoDespacho\":\"Despachado\",\"Detalle\":[{\"Id\":1,\"CantidadRecibido\":8}]}", Encoding.UTF8, "application/json");
                // EnsureSuccessStatusCode fails the test at once if the service rejects this
                // setup.
                cliente.PostAsync(ParametrosGenerales.UriCotizador + "/PedidoService/DespachoRecepcionActualizar/1", conteo).Result.EnsureSuccessStatusCode();
            }
            Entorno.EscribirXML("plugin14.xml", "<tipodoc>ALBCOMPRA</tipodoc><fo>7</fo><serie>AC01</serie><numero>300</numero><n>B</n><codvendedor>3</codvendedor><codproveedor>9997</codproveedor>");

            var lineas = 0;
            using (var dialogos = new Dialogos(DialogResult.Yes))
            {
                // After 30 seconds the handler cancels the form so Application.Run returns and the
                // assertion on lineas fails, rather than the test hanging.
                var limite = DateTime.Now.AddSeconds(30);
                dialogos.Responder("FrmListadoPedidosCotizador", f =>
                {
                    var filtro = Dialogos.Control<CheckBox>(f, "chkMostrarSoloDiferencias");
                    var filas = Dialogos.Control<DataGridView>(f, "dataGridView1").Rows.Count;
                    if (DateTime.Now > limite)
                    {
                        Dialogos.Clic(f, "btnCancelar");
                        return true;
                    }
                    // The grid row count drives the steps. Trace: the filter is on with 2 rows, so
                    // it is unchecked; 3 rows unfiltered sets lineas to 3 and checks it again; 2
                    // rows with lineas at 3 clicks Aceptar.
                    if (lineas == 0 && filtro.Checked && filas == 2)
                    {
                        // El usuario quita el filtro para ver todas las lineas y lo vuelve a poner.
                        f.BeginInvoke((Action)(() => filtro.Checked = false));
                    }
                    else if (lineas == 0 && !filtro.Checked && filas == 3)
                    {
                        lineas = filas;
                        // The change is posted through BeginInvoke so the filter's CheckedChanged
                        // work runs outside the timer tick.
                        f.BeginInvoke((Action)(() => filtro.Checked = true));
                    }
                    else if (lineas == 3 && filtro.Checked && filas == 2)
                    {
                        Dialogos.Clic(f, "btnAceptar");
                        return true;
                    }
                    // False keeps polling until the grid reaches the next expected count.
                    return false;
                });
                Application.Run(Program.CrearFormulario("oGuardarDocumento"));
            }

            // 3 shows the unfiltered grid listed every line, including the one without
            // differences.
            Assert.Equal(3, lineas);
            using (var cliente = new HttpClient())
            {
                cliente.DefaultRequestHeaders.Add("x-api-key", "clave-cotizador-local");
                var detalle = Newtonsoft.Json.Linq.JArray.Parse(cliente.GetStringAsync(ParametrosGenerales.UriCotizador + "/PedidoService/DespachoRecepcionDetalle/1").Result);
                // The earlier count left 8, so 10 shows that accepting saved every line and not
                // just the filtered ones.
                Assert.Equal(10m, (decimal)detalle.Single(x => (string)x["ReferenciaArticulo"] == "PAN-FR")["CantidadRecibido"]);
            }
        }

        [Fact]
        public void DocumentoIlegibleMuestraElError()
        {
            // The document is cut off after <fo>7, so reading it must fail; Single also requires
            // that no other message was shown.
            Assert.StartsWith("Error al leer XML: ", Guardar("<tipodoc>ALBCOMPRA</tipodoc><fo>7", DialogResult.OK).Mensajes.Single());
        }

        [Fact]
        public void OtrosDocumentosYProveedoresTerminanSinMensajes()
        {
            // No form handler is registered, so any message box or stray dialog would show up in
            // Mensajes. Only the supplier (120, then 9994) or the document type (FACCOMPRA)
            // differs from the order test.
            Assert.Empty(Guardar("<tipodoc>PEDCOMPRA</tipodoc><fo>7</fo><serie>PC01</serie><numero>501</numero><n>B</n><codvendedor>3</codvendedor><codproveedor>120</codproveedor>", DialogResult.OK).Mensajes);
            Assert.Empty(Guardar("<tipodoc>PEDCOMPRA</tipodoc><fo>7</fo><serie>PC01</serie><numero>501</numero><n>B</n><codvendedor>3</codvendedor><codproveedor>9994</codproveedor>", DialogResult.OK).Mensajes);
            Assert.Empty(Guardar("<tipodoc>FACCOMPRA</tipodoc><fo>7</fo><serie>PC01</serie><numero>501</numero><n>B</n><codvendedor>3</codvendedor><codproveedor>9997</codproveedor>", DialogResult.OK).Mensajes);
        }

        [Fact]
        public void ValidacionDelPedidoPorDiasYHorario()
        {
            // ON CONFLICT DO NOTHING lets the insert run again against the same database. The four
            // rows are: delivery on the order day; ordered at 05:30; ordered at 21:00; ordered at
            // 19:59 with next-day delivery.
            Entorno.Consultar("icgfrontrest", "INSERT INTO PEDCOMPRACAB (NUMSERIE, NUMPEDIDO, N, CODPROVEEDOR, FECHAPEDIDO, FECHAENTREGA, HORA) VALUES " +
                "('PV01', 1, 'B', 9997, '2026-12-18', '2026-12-18', '2026-12-18 10:00'), ('PV01', 2, 'B', 9997, '2026-12-18', '2026-12-20', '2026-12-18 05:30'), " +
                "('PV01', 3, 'B', 9997, '2026-12-18', '2026-12-20', '2026-12-18 21:00'), ('PV01', 4, 'B', 9997, '2026-12-18', '2026-12-19', '2026-12-18 19:59') " +
                "ON CONFLICT DO NOTHING");
            var ctrl = new CtrlPedCompraCab();
            // Passed by ref; each assertion below expects the list to hold exactly one entry after
            // a call.
            var validaciones = new List<Validaciones>();
            // Only serie, number, N and seller are set; Validar gets the rest from the inserted
            // row.
            System.Func<int, bool> validar = numero =>
                ctrl.Validar(new Documento { Serie = "PV01", Numero = numero, N = "B", CodVendedor = 3 }, ref validaciones);

            Assert.False(validar(1));
            Assert.Equal("- FECHA DE ENTREGA INVALIDA, SE NECESITA UN MÍNIMO DE 1 DIAS.", validaciones.Single().Mensaje);
            Assert.False(validar(2));
            Assert.Equal("- HORARIO DE PEDIDO ANTES DE LA HORA, DEBE SER DESPUES DE LAS 06:00:00", validaciones.Single().Mensaje);
            Assert.False(validar(3));
            Assert.Equal("- HORARIO DE PEDIDO EXCEDIDO, DEBE SER ANTES DE LAS 20:00:00", validaciones.Single().Mensaje);
            Assert.True(validar(4));
            Assert.Equal("- PEDIDO DE COMPRA VALIDO", validaciones.Single().Mensaje);

            // Each row is concatenated as NUMERO:RESULTADO:CODVENDEDOR. Orders 1 and 4 must be
            // recorded, and the rejections for 2 and 3 must not be.
            var filas = Entorno.Consultar("icgfrontrest", "SELECT NUMERO || ':' || RESULTADO || ':' || CODVENDEDOR FROM VALIDACIONESDOCUMENTO WHERE SERIE = 'PV01' ORDER BY IDVALIDACION");
            Assert.Contains("1:false:3", filas);
            Assert.Contains("4:true:3", filas);
            Assert.DoesNotContain(filas, x => ((string)x).StartsWith("2:") || ((string)x).StartsWith("3:"));
        }
    }
}

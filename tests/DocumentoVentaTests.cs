/*
 * End-to-end xUnit checks of saving a sale document. Each test writes guardardocumento.xml with
 * the document type, FO, serie and number, and may register Responder callbacks that fill in and
 * press the dialogs the save opens. It then runs the form for "oGuardarDocumentoVenta" and checks
 * rows in the icgfrontrest, valtanex and db_obvirix databases and the XML handed back to the POS.
 * Some tests first seed tickets, certificates, coupons or membership rows with SQL or through the
 * controllers. One test calls the promotions controller directly under a comma-decimal culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using ZalleVel.Controllers;
using ZalleVel.Forms;
using ZalleVel.Utils;

namespace ZalleVel.Tests
{
    public class DocumentoVentaTests
    {
        public DocumentoVentaTests()
        {
            Entorno.Iniciar();
        }

        /// <summary>
        /// Splits "F001/1001" into serie F001 and number 1001, so the argument needs a slash; N and
        /// the vendor are fixed at B and 3. The callbacks are registered before Application.Run,
        /// which blocks until the form closes, so they are in place for every dialog the save
        /// opens.
        /// </summary>
        private static Dialogos Procesar(string pSerieNumero, Action<Dialogos> pRespuestas = null, string pTipo = "FACVENTA", int pFO = 7)
        {
            var partes = pSerieNumero.Split('/');
            Entorno.EscribirXML("guardardocumento.xml", $"<tipodoc>{pTipo}</tipodoc><fo>{pFO}</fo><serie>{partes[0]}</serie><numero>{partes[1]}</numero><n>B</n><codvendedor>3</codvendedor>");
            var dialogos = new Dialogos();
            using (dialogos)
            {
                pRespuestas?.Invoke(dialogos);
                Application.Run(Program.CrearFormulario("oGuardarDocumentoVenta"));
            }
            return dialogos;
        }

        [Fact]
        public void PromocionesRecibenElMontoSinSeparadoresDeLaCultura()
        {
            MetodosGenerales.InicializarParametros();
            // Runs on a pool thread so the culture change touches only that thread, and the
            // finally restores it because pool threads are reused by later work.
            var consulta = Task.Run(() =>
            {
                var cultura = Thread.CurrentThread.CurrentCulture;
                try
                {
                    // Con coma decimal, 5.00 no debe llegar como 500 y alcanzar el minimo de $10 de la promocion 1.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
                    return new CtrlMembresiasPromociones().Obtener(7, new DateTime(2026, 12, 18, 12, 0, 0), 5.00m);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = cultura;
                }
            });

            Assert.DoesNotContain(consulta.Result, x => x.IdPromocion == 1);
        }

        [Fact]
        public void DocumentoIlegibleDevuelveErrorAlPOS()
        {
            Entorno.EscribirXML("guardardocumento.xml", "<tipodoc>FACVENTA</tipodoc><fo>7");
            using (new Dialogos())
            using (var guardia = new System.Windows.Forms.Timer { Interval = 30000 })
            {
                var frm = Program.CrearFormulario("oGuardarDocumentoVenta");
                // The timer ticks on the UI thread after 30 seconds and closes the form, so a form
                // that stays open cannot hang Application.Run and the test with it.
                guardia.Tick += (s, e) => frm.Close();
                guardia.Start();
                Application.Run(frm);
            }

            // With no responders, the only sign of failure is the error flags written back into
            // the same file.
            var xml = Entorno.LeerXML("guardardocumento.xml");
            Assert.Contains("<correcta>0</correcta>", xml);
            Assert.Contains("<accionsiincorrecta>1</accionsiincorrecta>", xml);
        }

        private static object Valor(string pBase, string pSql)
        {
            return Entorno.Consultar(pBase, pSql).Single();
        }

        /// <summary>Factura de prueba con una linea gratis, una venta de certificado y una membresia.</summary>
        private static void CrearFactura(int pNumero, string pFechaMembresia)
        {
            Entorno.Consultar("icgfrontrest",
                $"INSERT INTO TIQUETSCAB (FO, SERIE, NUMERO, N, TIPODOCUMENTO, NUMFACTURA, CAJA, TOTALNETO) VALUES (7, 'F001', {pNumero}, 'B', 'FACTURA', {pNumero}, 1, 40) ON CONFLICT DO NOTHING;" +
                $"INSERT INTO TIQUETSPAG SELECT 7, 'F001', {pNumero}, 'B', 1, 40 WHERE NOT EXISTS (SELECT 1 FROM TIQUETSPAG WHERE NUMERO = {pNumero});" +
                $"INSERT INTO TIQUETSLIN (FO, SERIE, NUMERO, N, NUMLINEA, CODARTICULO, DESCRIPCION, UNIDADES, PRECIO, PRECIOIVA, PRECIODEFECTO, TIPO) VALUES " +
                $"(7, 'F001', {pNumero}, 'B', 1, 9001, 'CERTIFICADO DE REGALO', 1, 20, 20, 20, NULL), (7, 'F001', {pNumero}, 'B', 2, 3050, 'POSTRE', 1, 0, 0, 3.5, 'I') ON CONFLICT DO NOTHING;" +
                $"INSERT INTO MEMBRESIASMINUTAS (IDCLIENTE, MEMBRESIA, FO, SERIE, NUMERO, N, FECHA, MONTOPUNTOS) SELECT 802, 'CE-000802', 7, 'F001', {pNumero}, 'B', '{pFechaMembresia}', 40 " +
                $"WHERE NOT EXISTS (SELECT 1 FROM MEMBRESIASMINUTAS WHERE NUMERO = {pNumero})");
        }

        [Fact]
        public void FacturaProcesaBeneficiosRecargaYCargoAHabitacion()
        {
            Procesar("F001/1001", d =>
            {
                d.Responder("FrmRecargaCertificadoRegalo", f =>
                {
                    Dialogos.Control<TextBox>(f, "txtBanda").Text = "GC5003C";
                    Dialogos.Clic(f, "btnAceptar");
                    return true;
                });
                d.Responder("FrmSeleccionMotivos", f =>
                {
                    if (((FrmSeleccionMotivos)f).lstTiquetsLinGratis.All(x => x.IdMotivo == 25))
                    {
                        Dialogos.Clic(f, "btnAceptar");
                        return true;
                    }
                    Dialogos.DobleClic(f, "dgvDatos", 0);
                    return false;
                });
                d.Responder("FrmListadoMotivos", f =>
                {
                    var rejilla = Dialogos.Control<DataGridView>(f, "dgvDatos");
                    // Picks the row whose IdMotivo is 25; a missing or repeated 25 makes Single
                    // throw. chkAplicarTodos then extends that motive to every free line, which is
                    // what lets the check in the motives form accept.
                    rejilla.CurrentCell = rejilla.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["IdMotivo"].Value == 25).Cells[0];
                    Dialogos.Control<CheckBox>(f, "chkAplicarTodos").Checked = true;
                    Dialogos.Clic(f, "btnAceptar");
                    return true;
                });
                d.Responder("FrmSeleccionHabitacionHuesped", f =>
                {
                    if (Dialogos.Control<DataGridView>(f, "dgvHuespedes").Rows.Count == 0) return false;
                    Dialogos.Clic(f, "btnAceptar");
                    return true;
                });
            });

            Assert.Equal(75.00m, Valor("valtanex", "SELECT valor FROM certificado WHERE certificado_id = 5001"));
            Assert.Equal(65.00m, Valor("valtanex", "SELECT valor FROM certificado WHERE certificado_id = 5003"));
            Assert.Equal(true, Valor("icgfrontrest", "SELECT PROCESADO FROM CERTIFICADOSREGALOMINUTAS WHERE IDCERTIFICADOREGALO = 5001"));
            Assert.Equal(110.00m, Valor("icgfrontrest", "SELECT MONTO FROM MEMBRESIASTRANSACCIONES WHERE NUMERO = 1001"));
            Assert.Equal(1, Valor("icgfrontrest", "SELECT IDPROMOCION FROM MEMBRESIASMINUTAS WHERE NUMERO = 1001"));
            Assert.Equal(15.00m, Valor("icgfrontrest", "SELECT MONTOCREDITO FROM EMPLEADOSTRANSACCIONES WHERE NUMERO = 1001"));
            Assert.Equal(true, Valor("icgfrontrest", "SELECT PROCESADO FROM TIQUETSCAB WHERE SERIE = 'F001' AND NUMERO = 1001"));
            // The coupon is redeemed: the local row holds an IDCANJE starting with TX-7704- and a
            // confirmation code, and the coupon API reports the code as EXCHANGED.
            Assert.StartsWith("TX-7704-", (string)Valor("icgfrontrest", "SELECT IDCANJE FROM CUPONESOKYMINUTAS WHERE NUMERO = 1001 AND PROCESADO AND CODIGOCONFIRMACIONCANJE IS NOT NULL"));
            Assert.Equal("EXCHANGED", new CtrlOKYAPI().ObtenerAsync("OKY-7704").Result.Status);
            Assert.Equal(2L, Valor("icgfrontrest", "SELECT count(*) FROM INVITACIONES WHERE NUMERO = 1001 AND IDMOTIVO = 25"));
            // The room-charge row is joined as concept|cargo|guest|room|caja|FO: 7 charged to
            // guest 9001 in room 101 from cash register 1 and FO 7.
            Assert.Equal("CONSUMO RESTAURANTE #F001-1001 Sucursal Centro|7|9001|101|1|7",
                         Valor("db_obvirix", "SELECT CONCEPTO || '|' || CARGO || '|' || HUESPED_ID || '|' || HABITACION_ID || '|' || CAJA || '|' || FO FROM CARGO_HABITACION WHERE NUMERO = 1001"));
            // No msg element means the save reported no error to the POS.
            Assert.DoesNotContain("<msg>", Entorno.LeerXML("guardardocumento.xml"));
        }

        [Fact]
        public void LoAsociadoEnElTotalizarSeCobraAlGuardarLaFactura()
        {
            Entorno.Consultar("valtanex", "INSERT INTO certificado VALUES (5010, 1, '1010', 'gc5010j', 50.00, 2, 1, '2026-06-01')");
            Entorno.Consultar("icgfrontrest", "DELETE FROM CERTIFICADOSREGALOMINUTAS WHERE IDMINUTA = 9001"); // el guardado cobra un solo certificado por tiquet
            // One DocumentoVenta with Sala 1 and Mesa 5 ties both the certificate minuta and the
            // membership minuta to that table ahead of the save.
            var minuta = new Models.DocumentoVenta { Sala = 1, Mesa = 5, CodCliente = 0 };
            // A transaction of 10 that leaves a balance of 40 is recorded here but not yet
            // charged.
            new CtrlCertificadosRegaloMinutas().InsertarMinuta(new Models.CertificadosRegaloMinutas { IdCertificadoRegalo = 5010, IdTipoTransaccion = 2, Monto = 10, Saldo = 40 }, minuta);
            // Task.Run plus Wait makes the async insert finish before Procesar starts.
            System.Threading.Tasks.Task.Run(() => new CtrlMembresiasMinutas().InsertarAsync(new Models.MembresiasAPI { IdCliente = 801, Dui = "01234567-8", Membresia = "CE-000801" }, minuta, "TK801")).Wait();

            Procesar("F001/1010");

            // The save charges the minuta: 50 - 10 = 40 left on certificate 5010.
            Assert.Equal(40.00m, Valor("valtanex", "SELECT valor FROM certificado WHERE certificado_id = 5010"));
            Assert.Equal(true, Valor("icgfrontrest", "SELECT PROCESADO FROM MEMBRESIASMINUTAS WHERE NUMERO = 1010"));
            Assert.DoesNotContain("<msg>", Entorno.LeerXML("guardardocumento.xml"));
        }

        [Fact]
        public void FacturaQueNoCuadraSeRechazaEnElXML()
        {
            // Ticket 1002 has payments of 20 against a total of 30, as the expected message
            // states.
            Procesar("F001/1002");

            var xml = Entorno.LeerXML("guardardocumento.xml");
            // Carriage returns are dropped so the check holds whether the file uses CRLF or LF.
            Assert.Contains("<msg>Error de validación:\n - - LOS PAGOS (20.00) NO CUADRAN CON EL TOTAL DEL DOCUMENTO (30.00)</msg>", xml.Replace("\r", ""));
            Assert.Contains("<correcta>0</correcta>", xml);
            Assert.Contains("<accionsiincorrecta>1</accionsiincorrecta>", xml);
            // The XML read through Entorno must match, as text, the copy under glplugins/temp in
            // Entorno.Carpeta.
            Assert.Equal(xml, File.ReadAllText(Path.Combine(Entorno.Carpeta, "glplugins", "temp", "guardardocumento.xml")));
            Assert.Equal(false, Valor("icgfrontrest", "SELECT PROCESADO FROM TIQUETSCAB WHERE SERIE = 'F001' AND NUMERO = 1002"));
        }

        [Fact]
        public void CuponOKYRechazadoFallaEnElXML()
        {
            // Seeds ticket 1005, paid in full at 2, with a coupon minuta for 7703 that the coupon
            // API refuses to exchange; afterwards neither the coupon nor the ticket may be marked
            // processed.
            Entorno.Consultar("icgfrontrest", "INSERT INTO TIQUETSCAB (FO, SERIE, NUMERO, N, TIPODOCUMENTO, CAJA, TOTALNETO) VALUES (7, 'F001', 1005, 'B', 'FACTURA', 1, 2);" +
                                              "INSERT INTO TIQUETSPAG VALUES (7, 'F001', 1005, 'B', 1, 2);" +
                                              "INSERT INTO CUPONESOKYMINUTAS (IDCUPONOKY, FO, SERIE, NUMERO, N, CODIGO, SALDO, IDTIPOTRANSACCION, MONTO) " +
                                              "VALUES (7703, 7, 'F001', 1005, 'B', 'OKY-7703', 2, 2, 2)");

            Procesar("F001/1005");

            var xml = Entorno.LeerXML("guardardocumento.xml");
            Assert.Contains("<msg>OKY rechazó el canje: Cupon no disponible para canje</msg>", xml);
            Assert.Contains("<correcta>0</correcta>", xml);
            Assert.Equal(false, Valor("icgfrontrest", "SELECT PROCESADO FROM CUPONESOKYMINUTAS WHERE NUMERO = 1005"));
            Assert.Equal(false, Valor("icgfrontrest", "SELECT PROCESADO FROM TIQUETSCAB WHERE SERIE = 'F001' AND NUMERO = 1005"));
        }

        [Fact]
        public void AbonoSoloSeRegistraParaElDistribuidor()
        {
            // The same ABONO type is saved for FO 8 and for FO 7; only the FO 8 one must land in
            // ABONOS, with IMPORTE 150.
            Procesar("A001/77", null, "ABONO", 8);
            Procesar("F001/1001", null, "ABONO", 7);

            Assert.Equal(150.0, Valor("icgfrontrest", "SELECT IMPORTE FROM ABONOS WHERE SERIE = 'A001' AND NUMERO = 77"));
            Assert.Empty(Entorno.Consultar("icgfrontrest", "SELECT 1 FROM ABONOS WHERE FO = 7"));
        }

        [Fact]
        public void PromocionSumaPuntosFijos()
        {
            CrearFactura(1003, "2027-01-10 13:00");

            Procesar("F001/1003", d =>
            {
                d.Responder("FrmRecargaCertificadoRegalo", f => { Dialogos.Clic(f, "btnCancelar"); return true; });
                // BeginInvoke defers Close until the callback has returned, so the form is not
                // closed from inside its own handling.
                d.Responder("FrmSeleccionMotivos", f => { f.BeginInvoke((Action)f.Close); return true; });
            });

            // Promotion 2 adds fixed points: the 40 seeded by CrearFactura plus 15 gives 55.
            Assert.Equal(55.00m, Valor("icgfrontrest", "SELECT MONTOPUNTOS FROM MEMBRESIASMINUTAS WHERE NUMERO = 1003"));
            Assert.Equal(2, Valor("icgfrontrest", "SELECT IDPROMOCION FROM MEMBRESIASMINUTAS WHERE NUMERO = 1003"));
        }

        [Fact]
        public void RecargaCanceladaYLineaGratisSinMotivo()
        {
            // With this membership date no promotion applies, so the 40 seeded points stay
            // unchanged at the end.
            CrearFactura(1004, "2026-11-10 13:00");
            string error = null;

            var dialogos = Procesar("F001/1004", d =>
            {
                d.Responder("FrmRecargaCertificadoRegalo", f => { Dialogos.Clic(f, "btnCancelar"); return true; });
                d.Responder("FrmSeleccionMotivos", f =>
                {
                    var etiqueta = Dialogos.Control<Label>(f, "lblError");
                    // On the first round, Aceptar is pressed with no motive chosen and false is
                    // returned. Once lblError shows, its text is kept and the form is closed.
                    if (!etiqueta.Visible)
                    {
                        Dialogos.Clic(f, "btnAceptar");
                        return false;
                    }
                    error = etiqueta.Text;
                    f.BeginInvoke((Action)f.Close);
                    return true;
                });
            });

            Assert.Contains("El certificado 1 no pudo recargarse. Reportar a IT.", dialogos.Mensajes);
            Assert.Equal("Seleccione motivo para todos los items del documento", error);
            // Without motives no invitations are written, and the cancelled recharge leaves no
            // certificate minuta for ticket 1004.
            Assert.Empty(Entorno.Consultar("icgfrontrest", "SELECT 1 FROM INVITACIONES WHERE NUMERO = 1004"));
            Assert.Empty(Entorno.Consultar("icgfrontrest", "SELECT 1 FROM CERTIFICADOSREGALOMINUTAS WHERE NUMERO = 1004"));
            Assert.Equal(40.00m, Valor("icgfrontrest", "SELECT MONTOPUNTOS FROM MEMBRESIASMINUTAS WHERE NUMERO = 1004"));
        }
    }
}

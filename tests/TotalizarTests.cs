/*
 * UI-driven integration tests for the totalizing menu. Each test writes the order XML that the
 * menu loads and scripts answers to the forms through Dialogos. It then runs the oTotalizar form
 * in a message loop and checks database rows, the generated XML and the collected messages. Menu
 * is the shared driver: it waits until the menu has settled, clicks one option, and clicks Omitir
 * on the next return to the menu. Tests that change parameters or the central connection string
 * restore them in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleVel.Tests
{
    public class TotalizarTests
    {
        /// <summary>
        /// Default order for sala 1, mesa 5; asserts that run against this order read their rows
        /// with IDMINUTA 9001.
        /// </summary>
        private const string Minuta = "<sala>1</sala><mesa>5</mesa><codcliente>0</codcliente><codvendedor>3</codvendedor>";

        public TotalizarTests()
        {
            Entorno.Iniciar();
            // Written before every test, so each form run finds the same cash-register session,
            // with caja 1 and fo 7.
            Entorno.EscribirXML("arqueo.xml", "<tipoarqueo>X</tipoarqueo><caja>1</caja><z>16</z><fo>7</fo><codvendedor>3</codvendedor>");
        }

        /// <summary>
        /// Abre el menú como el inicio; pulsa la opción y, al volver al menú, Omitir (salvo que la opción termine el proceso).
        /// </summary>
        private static Dialogos Menu(string pMinuta, string pBoton = null, Action<Dialogos> pRespuestas = null, bool pTermina = false)
        {
            // totalizar.xml is the order that the oTotalizar form reads when it opens.
            Entorno.EscribirXML("totalizar.xml", pMinuta);
            var dialogos = new Dialogos(DialogResult.Yes);
            using (dialogos)
            {
                var boton = pBoton;
                // Records when btnOmitir was first seen ready; DateTime.MaxValue means it has not
                // been seen yet.
                var visible = DateTime.MaxValue;
                // In this file the callbacks are called again while they return false, and they
                // stop once they return true.
                dialogos.Responder("FrmMenuTotalizar", f =>
                {
                    // El menú termina de cargar (fajas, requisitos) después de mostrar sus opciones.
                    if (!Dialogos.Control<Button>(f, "btnOmitir").Visible || Application.OpenForms.Count > 1)
                    {
                        visible = DateTime.MaxValue;
                        return false;
                    }
                    visible = visible == DateTime.MaxValue ? DateTime.Now : visible;
                    // The menu must stay ready for one second before a click. Example: ready at
                    // t=0; a call at t=0.4 returns false, and a call at t=1.1 clicks.
                    if (DateTime.Now - visible < TimeSpan.FromSeconds(1)) return false;
                    visible = DateTime.MaxValue;
                    // The first click is pBoton, or btnOmitir when pBoton is null.
                    Dialogos.Clic(f, boton ?? "btnOmitir");
                    // Clearing boton makes the next return to the menu click Omitir. The handler
                    // ends after Omitir, or straight away when pTermina says the option closes the
                    // process and the menu will not come back.
                    var fin = boton == null || pTermina;
                    boton = null;
                    return fin;
                });
                // Extra responders are registered before Application.Run so they are in place when
                // their forms appear.
                pRespuestas?.Invoke(dialogos);
                // Blocks until the form and its message loop close.
                Application.Run(Program.CrearFormulario("oTotalizar"));
            }
            // The messages stay readable after Dialogos is disposed.
            return dialogos;
        }

        private static object Valor(string pBase, string pSql)
        {
            // Each query must return exactly one row; Single fails otherwise.
            return Entorno.Consultar(pBase, pSql).Single();
        }

        private static void Llenar(Form pFormulario, string pCaja, string pTexto)
        {
            Dialogos.Control<TextBox>(pFormulario, pCaja).Text = pTexto;
        }

        [Fact]
        public void AlAbrirSeSaldanAnulacionesYSeAvisaDeFajas()
        {
            var dialogos = Menu(Minuta);

            // Opening the menu alone settles the pending cancellations of order 990 in both
            // databases and warns about the pending fajas.
            Assert.Contains("Tiene 2 faja(s) de $200.00 pendiente(s) de procesar.", dialogos.Mensajes);
            Assert.Equal(10.00m, Valor("valtanex", "SELECT valor FROM certificado WHERE certificado_id = 5002"));
            Assert.Equal(true, Valor("icgfrontrest", "SELECT ANULADO FROM CERTIFICADOSREGALOMINUTAS WHERE NUMERO = 990"));
            Assert.Equal(true, Valor("icgfrontrest", "SELECT ANULADO FROM EMPLEADOSTRANSACCIONES WHERE NUMERO = 990"));
            Assert.Equal(true, Valor("icgfrontrest", "SELECT ANULADO FROM MEMBRESIASTRANSACCIONES WHERE NUMERO = 990"));
            Assert.Equal("RV-TX-7701", Valor("icgfrontrest", "SELECT IDANULACION FROM CUPONESOKYMINUTAS WHERE NUMERO = 990 AND ANULADO"));
            // Skipping every option sends the order on to empaques.xml.
            Assert.Contains("<mesa>5</mesa>", Entorno.LeerXML("empaques.xml"));
        }

        [Fact]
        public void AnulacionQueNoLlegaACentralQuedaPendiente()
        {
            // Seeds cancelled ticket 991 with a gift-certificate transaction and points
            // CNX_CENTRAL at port 1, so reaching the central database fails. Only the ticket
            // header insert carries ON CONFLICT DO NOTHING.
            Entorno.Consultar("icgfrontrest",
                "INSERT INTO TIQUETSCAB (FO, SERIE, NUMERO, N, TIPODOCUMENTO, NUMFACTURA, CAJA, TOTALNETO, PROCESADO, ANULADO) VALUES (7, 'F001', 991, 'B', 'FACTURA', 991, 1, 5, true, true) ON CONFLICT DO NOTHING;" +
                "INSERT INTO CERTIFICADOSREGALOMINUTAS (IDMINUTA, IDCERTIFICADOREGALO, FO, SERIE, NUMERO, N, IDTIPOTRANSACCION, MONTO, PROCESADO) VALUES (991, 5004, 7, 'F001', 991, 'B', 2, 5.00, true);" +
                "UPDATE PARAMETROS SET VALOR = replace(VALOR, 'Port=55432', 'Port=1') WHERE CLAVE = 'CNX_CENTRAL'");
            try
            {
                var dialogos = Menu(Minuta);
                Assert.Contains("Hubo un error al intentar establecer conexión con la BD.", dialogos.Mensajes);
            }
            finally
            {
                // Matching 'Port=1;' with its semicolon keeps the replace from touching a longer
                // port number that starts with 1.
                Entorno.Consultar("icgfrontrest", "UPDATE PARAMETROS SET VALOR = replace(VALOR, 'Port=1;', 'Port=55432;') WHERE CLAVE = 'CNX_CENTRAL'");
            }

            // Because the central update failed, the local transaction stays uncancelled and the
            // certificate balance stays at 60.00.
            Assert.Equal(false, Valor("icgfrontrest", "SELECT ANULADO FROM CERTIFICADOSREGALOMINUTAS WHERE NUMERO = 991"));
            Assert.Equal(60.00m, Valor("valtanex", "SELECT valor FROM certificado WHERE certificado_id = 5004"));
        }

        [Fact]
        public void OpcionesSegunParametrosYRequisitosDelCliente()
        {
            // Client 15 lacks both NRC and giro, so the message lists one line for each.
            Assert.Contains("Se han encontrado problemas de validación de cliente: \n- El cliente COMERCIAL LOS ANDES no tiene NRC.\n" +
                            "- El cliente COMERCIAL LOS ANDES no tiene giro.\nPor favor verificar.",
                            Menu("<sala>4</sala><mesa>1</mesa><codcliente>15</codcliente>").Mensajes);

            // Turning off every APL_ parameter and every discount reason leaves the menu with no
            // options.
            Entorno.Consultar("icgfrontrest", "UPDATE PARAMETROS SET VALOR = 'False' WHERE CLAVE LIKE 'APL_%'; UPDATE MOTIVOSDESCUENTO SET APLICABLE = 0");
            try
            {
                // Sin opciones, el menú pasa directo a empaques sin que se pulse nada.
                Entorno.EscribirXML("totalizar.xml", Minuta);
                // Recreating empaques.xml empty means the assert can only see what this run wrote.
                File.Delete(Path.Combine(Entorno.Carpeta, "glplugins", "empaques.xml"));
                File.WriteAllText(Path.Combine(Entorno.Carpeta, "glplugins", "empaques.xml"), "");
                // No responder is registered, so nothing is clicked and the menu has to move on by
                // itself.
                using (new Dialogos())
                {
                    Application.Run(Program.CrearFormulario("oTotalizar"));
                }
                Assert.Contains("<mesa>5</mesa>", Entorno.LeerXML("empaques.xml"));
            }
            finally
            {
                // APL_FACT_ELEC is left False instead of being set to True with the others.
                Entorno.Consultar("icgfrontrest", "UPDATE PARAMETROS SET VALOR = 'True' WHERE CLAVE LIKE 'APL_%' AND CLAVE <> 'APL_FACT_ELEC'; UPDATE MOTIVOSDESCUENTO SET APLICABLE = 1");
            }

            // Sala 3, mesa 2 has no items that allow a discount, so choosing the option only shows
            // a message.
            Assert.Contains("No se encontraron articulos que permitan descuento. Favor verificar.",
                            Menu("<sala>3</sala><mesa>2</mesa><codcliente>0</codcliente>", "btnDescuento").Mensajes);
        }

        [Fact]
        public void ClienteEstrellaSeAsociaConToken()
        {
            // pTermina is true because finishing the loyalty link ends the process, so Menu does
            // not wait for the menu to come back.
            Menu(Minuta, "btnClienteEstrella", d => d.Responder("FrmAsociacionLealtad", f =>
            {
                // An empty grid means the search has not run yet; the next call accepts the result
                // that was found.
                if (Dialogos.Control<DataGridView>(f, "dgvDatos").Rows.Count == 0)
                {
                    Llenar(f, "txtBusqueda", "CE-000801");
                    Dialogos.Clic(f, "btnBuscar");
                    return false;
                }
                Dialogos.Clic(f, "btnAceptar");
                return true;
            }), true);

            // The member must be linked to the order, still unprocessed, with a six-digit
            // redemption token.
            Assert.Matches("^CE-000801\\|[0-9]{6}$", (string)Valor("icgfrontrest", "SELECT MEMBRESIA || '|' || TOKENCANJE FROM MEMBRESIASMINUTAS WHERE IDMINUTA = 9001 AND NOT PROCESADO"));
            Assert.Equal("CE-000801", Valor("icgfrontrest", "SELECT ALIASTARJETA FROM TARJETAMINUTAS WHERE SALA = 1 AND MESA = 5"));
        }

        [Fact]
        public void NotificacionSmsRegistraAlCliente()
        {
            // The one-second margin lets an SMS file whose write time falls just before the test
            // started still count.
            var inicio = DateTime.Now.AddSeconds(-1);
            Menu(Minuta, "btnNotificar", d => d.Responder("FrmNotificacionSms", f =>
            {
                Llenar(f, "txtNombre", "CARLA MENDEZ");
                Llenar(f, "txtMovil", "7888-1234");
                Dialogos.Clic(f, "btnAceptar");
                return true;
            }));

            // The phone number is stored without its dash.
            var idCliente = Valor("icgfrontrest", "SELECT IDCLIENTE FROM CLIENTES WHERE MOVIL = '78881234' AND NOMBRE = 'CARLA MENDEZ'");
            Assert.Equal("Gracias por su compra, le avisaremos cuando su pedido este listo.",
                         Valor("icgfrontrest", $"SELECT MENSAJE FROM NOTIFICACIONESCLIENTELIN WHERE IDCLIENTE = {idCliente} AND IDMINUTA = 9001"));
            // Only SMS files written during this test are read; one of them must start with the
            // number as sent, a newline and the text of the message.
            Assert.Contains(Directory.GetFiles(Path.Combine(Path.GetTempPath(), "zallevel-sms")).Where(x => File.GetLastWriteTime(x) >= inicio).Select(File.ReadAllText),
                            x => x.StartsWith("50378881234\nGracias por su compra"));
        }

        [Fact]
        public void CertificadoPagaParteDeLaMinuta()
        {
            Menu(Minuta, "btnCertificado", d => d.Responder("FrmAsociacionCertificadoRegalo", f =>
            {
                // An empty balance label means the band has not been looked up yet.
                if (Dialogos.Control<Label>(f, "lblSaldo").Text == string.Empty)
                {
                    Llenar(f, "txtBanda", "gc5005e");
                    Dialogos.Clic(f, "btnBuscar");
                    return false;
                }
                Llenar(f, "txtMonto", "15.00");
                Dialogos.Clic(f, "btnAceptar");
                return true;
            }));

            // Transaction type 2 charges 15.00 and leaves a balance of 20.00 on certificate 5005.
            Assert.Equal("2|15.00|20.00", Valor("icgfrontrest", "SELECT IDTIPOTRANSACCION || '|' || MONTO || '|' || SALDO FROM CERTIFICADOSREGALOMINUTAS WHERE IDMINUTA = 9001 AND IDCERTIFICADOREGALO = 5005"));
        }

        [Fact]
        public void DescuentoSeAplicaALaMinuta()
        {
            Menu("<sala>5</sala><mesa>1</mesa><codcliente>0</codcliente>", "btnDescuento", d => d.Responder("FrmListadoDescuentos", f =>
            {
                var rejilla = Dialogos.Control<DataGridView>(f, "dgvDatos");
                if (rejilla.Rows.Count == 0) return false;
                // Selects the second row, index 1, which the assert expects to be discount reason
                // 2 at 10.
                rejilla.CurrentCell = rejilla.Rows[1].Cells[0];
                Dialogos.Clic(f, "btnAceptar");
                return true;
            }));

            Assert.Equal("2|10", Valor("icgfrontrest", "SELECT IDMOTIVODTO || '|' || PORCCARGO FROM MINUTASCAB WHERE IDMINUTA = 9005"));
        }

        [Fact]
        public void CuponDePromocionSeAplicaUnaVez()
        {
            Menu(Minuta, "btnCupon", d => d.Responder("FrmAsociacionCupon", f =>
            {
                Llenar(f, "txtCupon", "dic-0002");
                Dialogos.Clic(f, "btnAceptar");
                return true;
            }));
            var segundo = Menu(Minuta, "btnCupon", d => d.Responder("FrmAsociacionCupon", f =>
            {
                // Tag marks that the code was already entered, so later calls only wait for the
                // rejection message and then cancel.
                if (f.Tag == null)
                {
                    f.Tag = true;
                    // Upper case here against lower case in the first use; the code is expected to
                    // be recognised as the same coupon.
                    Llenar(f, "txtCupon", "DIC-0002");
                    Dialogos.Clic(f, "btnAceptar");
                    return false;
                }
                if (!d.Mensajes.Contains("- EL CUPON YA FUE UTILIZADO")) return false;
                Dialogos.Clic(f, "btnCancelar");
                return true;
            }));

            // The coupon still points to the order from its first use.
            Assert.Equal(9001L, Valor("icgfrontrest", "SELECT IDMINUTAUSO FROM CUPONDESCUENTOLIN WHERE CODIGO = 'DIC-0002'"));
            Assert.Contains("- EL CUPON YA FUE UTILIZADO", segundo.Mensajes);
        }

        [Fact]
        public void CuponOKYSeAsociaALaMinuta()
        {
            Menu(Minuta, "btnOKY", d => d.Responder("FrmAsociacionOKY", f =>
            {
                // The coupon label stays empty until the search has found the code.
                if (Dialogos.Control<Label>(f, "lblCupon").Text == string.Empty)
                {
                    Llenar(f, "txtCodigo", "OKY-7702");
                    Dialogos.Clic(f, "btnBuscar");
                    return false;
                }
                Dialogos.Clic(f, "btnAceptar");
                return true;
            }));

            Assert.Equal("OKY-7702|4.25|POSTRE GRATIS", Valor("icgfrontrest", "SELECT CODIGO || '|' || MONTO || '|' || NOMBRE FROM CUPONESOKYMINUTAS WHERE IDMINUTA = 9001 AND IDCUPONOKY = 7702"));
        }
    }
}

/*
 * Tests the employee forms opened from the totalize menu: the numeric keypad, adding packaging,
 * linking an employee to the table by DUI, and linking by verification code. The constructor loads
 * parameters and writes a baseline totalizar.xml with room, table and seller. Teclado registers a
 * keypad handler that types either the DUI or the latest code stored for the employee. The tests
 * check EMPLEADOSMINUTAS rows, empaques.xml, and the message files written to temp folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalleVel.Forms;
using ZalleVel.Utils;

namespace ZalleVel.Tests
{
    public class EmpleadoTests
    {
        public EmpleadoTests()
        {
            // Entorno must be set up before parameters are loaded or totalizar.xml is written into
            // its glplugins folder.
            Entorno.Iniciar();
            // Parámetros que carga el menú de totalizar antes de abrir estos formularios.
            MetodosGenerales.InicializarParametros();
            // Baseline table 5 in room 1 for seller 3; the packaging test overwrites it with a
            // card entry.
            Entorno.EscribirXML("totalizar.xml", "<sala>1</sala><mesa>5</mesa><codcliente>0</codcliente><codvendedor>3</codvendedor>");
        }

        private static string UltimoCodigo(int pIdEmpleado)
        {
            // Takes the most recent token row by IDEMPLEADOTOKEN; Single throws if the employee
            // has none.
            return (string)Entorno.Consultar("icgfrontrest", $"SELECT CODIGOVERIFICACION FROM EMPLEADOSTOKENS WHERE IDEMPLEADO = {pIdEmpleado} ORDER BY IDEMPLEADOTOKEN DESC LIMIT 1").Single();
        }

        /// <summary>Teclea en el teclado numérico el DUI, o el último código enviado al empleado.</summary>
        private static void Teclado(Dialogos pDialogos, string pDui, int pIdEmpleado, Func<string, string> pCodigo = null)
        {
            pDialogos.Responder("FrmTecladoNumerico", f =>
            {
                // The title decides what is typed: "DIGITE EL DUI" gets the DUI, and any other
                // title gets the latest code, passed through pCodigo (unchanged by default).
                var valor = Dialogos.Control<Label>(f, "lblTitulo").Text == "DIGITE EL DUI" ? pDui : (pCodigo ?? (c => c))(UltimoCodigo(pIdEmpleado));
                foreach (var digito in valor)
                {
                    // Each character selects a button named "btn" plus that character; a character
                    // with no such button makes Find(...).Single() throw.
                    Dialogos.Control<Button>(f, "btn" + digito).PerformClick();
                }
                Dialogos.Clic(f, "btnAceptar");
                // Each keypad opening is a new Form object not yet marked as handled, so later
                // keypads for the code are answered too.
                return true;
            });
        }

        private static FrmAsociacionEmpleadoToken Asociacion(int pMesa = 5)
        {
            // Table 5 maps to room 1 and any other table to room 2; the form reads and writes the
            // totalize XML path.
            return new FrmAsociacionEmpleadoToken { Sala = pMesa == 5 ? 1 : 2, Mesa = pMesa, CodCliente = 0, RutaXML = ParametrosGenerales.RutaXMLTotalizar };
        }

        [Fact]
        public void TecladoNumericoRespetaLosLargos()
        {
            using (var dialogos = new Dialogos())
            using (var frm = new FrmTecladoNumerico { Titulo = "DIGITE EL CÓDIGO", LargoMinimo = 4, LargoMaximo = 4 })
            {
                frm.Show();
                // Trace: 1 gives "1", 2 gives "12", Borrar gives "1", then 7 and 0 give "170".
                // Aceptar with 3 digits is refused with one warning. 5 gives "1705", 9 is ignored
                // at the 4-digit limit, and Aceptar then closes with OK.
                foreach (var boton in new[] { "btn1", "btn2", "btnBorrar", "btn7", "btn0", "btnAceptar", "btn5", "btn9", "btnAceptar" })
                {
                    Dialogos.Control<Button>(frm, boton).PerformClick();
                }

                Assert.Equal(new[] { "Debe ingresar 4 dígitos" }, dialogos.Mensajes);
                Assert.Equal("DIGITE EL CÓDIGO", Dialogos.Control<Label>(frm, "lblTitulo").Text);
                Assert.Equal("1705", frm.ValorEntrada);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
        }

        [Fact]
        public void EmpaquesRecibeLaMinutaYBorraLaTarjetaAlOmitir()
        {
            Entorno.EscribirXML("totalizar.xml", "<sala>1</sala><mesa>5</mesa><codcliente>0</codcliente><nuevatarjeta><tipotarjeta>3</tipotarjeta>" +
                                                 "<idtarjeta>77</idtarjeta><alias>EMPLEADO</alias><codcliente>0</codcliente><saldo>0</saldo></nuevatarjeta>");

            Application.Run(new FrmAgregarEmpaques());
            // Read before the second run, which rewrites empaques.xml.
            var empaques = Entorno.LeerXML("empaques.xml");
            // BorrarTarjeta makes the same form drop the card section while keeping the table.
            Application.Run(new FrmAgregarEmpaques { BorrarTarjeta = true });

            Assert.Contains("<mesa>5</mesa>", empaques);
            Assert.Contains("<idtarjeta>77</idtarjeta>", empaques);
            Assert.Contains("<mesa>5</mesa>", Entorno.LeerXML("empaques.xml"));
            Assert.DoesNotContain("nuevatarjeta", Entorno.LeerXML("empaques.xml"));
        }

        [Fact]
        public void AsociacionConCodigoPorSmsYCorreo()
        {
            // Only files written since the start count; starting a second earlier keeps files
            // stamped in the same second.
            var inicio = DateTime.Now.AddSeconds(-1);
            var paso = 0;
            using (var dialogos = new Dialogos(DialogResult.Yes))
            {
                Teclado(dialogos, "045678901", 4402);
                // paso advances through the steps: open the DUI keypad; once Aceptar is enabled,
                // send the code; once txtCodigo is enabled, open the code keypad; once 4 digits
                // are in, accept.
                dialogos.Responder("FrmAsociacionEmpleadoToken", f =>
                {
                    if (paso == 0) { Dialogos.Clic(f, "btnTecladoDui"); paso = 1; }
                    else if (paso == 1 && Dialogos.Control<Button>(f, "btnAceptar").Enabled) { Dialogos.Clic(f, "btnEnviarCodigo"); paso = 2; }
                    else if (paso == 2 && Dialogos.Control<TextBox>(f, "txtCodigo").Enabled) { Dialogos.Clic(f, "btnTecladoCodigo"); paso = 3; }
                    else if (paso == 3 && Dialogos.Control<TextBox>(f, "txtCodigo").Text.Length == 4) { Dialogos.Clic(f, "btnAceptar"); return true; }
                    return false;
                });
                Application.Run(Asociacion());
            }

            var codigo = UltimoCodigo(4402);
            // The stored token must equal the last code sent, followed by the credit and coupon
            // balances.
            Assert.Equal($"{codigo}|120.00|20.00", Entorno.Consultar("icgfrontrest", "SELECT TOKEN || '|' || SALDOCREDITO || '|' || SALDOCUPON FROM EMPLEADOSMINUTAS WHERE IDMINUTA = 9001 AND IDEMPLEADO = 4402").Single());
            // Each SMS sent is written as a file in the zallevel-sms temp folder, holding the
            // phone number, a newline and the text.
            Assert.Contains(Directory.GetFiles(Path.Combine(Path.GetTempPath(), "zallevel-sms")).Where(x => File.GetLastWriteTime(x) >= inicio).Select(File.ReadAllText),
                            x => x == $"50371234567\nHola MARIO, tu código de verificación es {codigo}.");
            Assert.Contains(Directory.GetFiles(Path.Combine(Path.GetTempPath(), "zallevel-correos")).Where(x => File.GetLastWriteTime(x) >= inicio).Select(File.ReadAllText),
                            x => x.Contains("RCPT TO:<mario@empresa.example>"));
            // Accepting the association also writes empaques.xml for the table.
            Assert.Contains("<mesa>5</mesa>", Entorno.LeerXML("empaques.xml"));
        }

        [Fact]
        public void AsociacionSinCodigoPorDui()
        {
            using (var dialogos = new Dialogos())
            {
                Teclado(dialogos, "045678901", 4402);
                var paso = 0;
                // This form links by DUI alone and asks for no code; Aceptar is enabled once the
                // employee is found.
                dialogos.Responder("FrmAsociacionEmpleado", f =>
                {
                    if (paso == 0) { Dialogos.Clic(f, "btnTecladoDui"); paso = 1; }
                    else if (Dialogos.Control<Button>(f, "btnAceptar").Enabled) { Dialogos.Clic(f, "btnAceptar"); return true; }
                    return false;
                });
                Application.Run(new FrmAsociacionEmpleado());
            }

            Assert.Equal("9999|MARIO", Entorno.Consultar("icgfrontrest", "SELECT TOKEN || '|' || e.NOMBRES FROM EMPLEADOSMINUTAS m JOIN EMPLEADOS e USING (IDEMPLEADO) WHERE IDMINUTA = 9001").Single());
        }

        /// <summary>Busca al empleado por DUI, pide el código y devuelve los mensajes mostrados.</summary>
        private static Dialogos EnviarCodigo(string pDui, int pIdEmpleado)
        {
            // Answers message boxes with Yes.
            var dialogos = new Dialogos(DialogResult.Yes);
            using (dialogos)
            {
                Teclado(dialogos, pDui, pIdEmpleado);
                var frm = Asociacion();
                // Show instead of Application.Run: the test drives the form directly, and Esperar
                // pumps events between steps.
                frm.Show();
                Dialogos.Control<Button>(frm, "btnTecladoDui").PerformClick();
                // Waits until the DUI lookup enables Aceptar before asking for the code.
                Entorno.Esperar(() => Dialogos.Control<Button>(frm, "btnAceptar").Enabled);
                Dialogos.Control<Button>(frm, "btnEnviarCodigo").PerformClick();
                // Waits for a second message; callers read the last one.
                Entorno.Esperar(() => dialogos.Mensajes.Count > 1);
                frm.Close();
            }
            return dialogos;
        }

        [Fact]
        public void CelularDelEmpleadoDebeSerValido()
        {
            // Each DUI belongs to an employee whose contact data fails a different check.
            Assert.Equal("Número de celular debe empezar con 6 o 7", EnviarCodigo("056789012", 4403).Mensajes.Last());
            Assert.Equal("Empleado debe tener correo o celular registrado", EnviarCodigo("067890123", 4404).Mensajes.Last());
            Assert.Equal("Número de celular inválido", EnviarCodigo("090123456", 4407).Mensajes.Last());
        }

        [Fact]
        public void CuponCumpleaneroPideCodigoYCodigoErradoSeRechaza()
        {
            using (var dialogos = new Dialogos(DialogResult.Yes))
            {
                // Types the real code plus one, wrapped to four digits, so it is always wrong but
                // has the valid length: "0420" becomes "0421" and "9999" becomes "0000".
                Teclado(dialogos, "045678901", 4402, c => ((int.Parse(c) + 1) % 10000).ToString("D4"));
                var frm = Asociacion();
                frm.Show();
                Dialogos.Control<Button>(frm, "btnTecladoDui").PerformClick();
                Entorno.Esperar(() => Dialogos.Control<Button>(frm, "btnAceptar").Enabled);
                Dialogos.Control<CheckBox>(frm, "chkAplicarCuponCumpleanero").Checked = true;
                // Accepting with the birthday coupon checked before any code is entered gives the
                // first message.
                Dialogos.Control<Button>(frm, "btnAceptar").PerformClick();
                Dialogos.Control<Button>(frm, "btnEnviarCodigo").PerformClick();
                Entorno.Esperar(() => Dialogos.Control<TextBox>(frm, "txtCodigo").Enabled);
                Dialogos.Control<Button>(frm, "btnTecladoCodigo").PerformClick();
                Dialogos.Control<Button>(frm, "btnAceptar").PerformClick();
                // Three messages are expected: the coupon notice, the send result and the
                // rejection of the wrong code.
                Entorno.Esperar(() => dialogos.Mensajes.Count > 2);
                frm.Close();

                Assert.Equal("Cupón cumpleañero necesita código de verificación", dialogos.Mensajes[0]);
                Assert.Equal("Código de verificación incorrecto", dialogos.Mensajes.Last());
            }
        }
    }
}

/*
 * Tests the tools features: activating a loyalty membership, looking up and editing its contact
 * data, and checking and merging gift certificates. Menu opens the "oHerramientas" menu, presses
 * one option, lets the test handle the form it opens, and then leaves through Omitir. The tests
 * check results through the messages captured by Dialogos and through the data each feature
 * touches: the web database over ODBC, the valtanex database through Entorno.Consultar, and the
 * loyalty API over HTTP.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Xunit;
using ZalleVel.Controllers;
using ZalleVel.Forms;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Tests
{
    public class HerramientasTests
    {
        public HerramientasTests()
        {
            Entorno.Iniciar();
        }

        /// <summary>Abre el menú como el inicio, pulsa la opción, deja que la prueba maneje el formulario y sale con Omitir.</summary>
        private static Dialogos Menu(string pOpcion, string pFormulario, Func<Form, bool> pAccion)
        {
            var dialogos = new Dialogos();
            using (dialogos)
            {
                var abierta = false;
                // The first time the menu appears the handler clicks the option and returns false,
                // so it stays active. The next time it clicks Omitir and returns true.
                dialogos.Responder("FrmMenuHerramientas", f =>
                {
                    Dialogos.Clic(f, abierta ? "btnOmitir" : pOpcion);
                    var fin = abierta;
                    abierta = true;
                    return fin;
                });
                dialogos.Responder(pFormulario, pAccion);
                // Blocks until the menu closes after Omitir.
                Application.Run(Program.CrearFormulario("oHerramientas"));
            }
            return dialogos;
        }

        private static object Web(string pSql)
        {
            using (var cnx = new OdbcConnection("DSN=" + ParametrosGenerales.DSNWeb))
            {
                cnx.Open();
                // Returns the raw scalar, so assertions compare exact types, such as the string
                // "1" or the decimal 48.00m.
                return new OdbcCommand(pSql, cnx).ExecuteScalar();
            }
        }

        private static Func<Form, bool> Activar(string pMembresia)
        {
            return f =>
            {
                // Waits until the sales grid has rows before entering the membership and
                // accepting.
                if (Dialogos.Control<DataGridView>(f, "dgvVentas").Rows.Count == 0) return false;
                Dialogos.Control<TextBox>(f, "txtMembresia").Text = pMembresia;
                Dialogos.Clic(f, "btnAceptar");
                return true;
            };
        }

        [Fact]
        public void ActivarTarjetaConLosPuntosDeLaVenta()
        {
            var dialogos = new Dialogos();
            using (dialogos)
            {
                dialogos.Responder("FrmActivacionLealtad", Activar("CE-000901"));
                var frm = Program.CrearFormulario("oActivarMembresia");
                frm.Show();
                // The form closes itself after a successful activation; Esperar pumps events until
                // it is disposed.
                Entorno.Esperar(() => frm.IsDisposed);
            }

            Assert.Contains("Membresía activada exitosamente", dialogos.Mensajes);
            Assert.Equal("1", Web("SELECT activo_cajero FROM membresias WHERE membresia = 'CE-000901'"));
            Assert.Equal(48.00m, Web("SELECT entrada FROM puntos WHERE id_cliente = 901 AND concepto = 'PUNTOS INICIALES'"));
        }

        [Fact]
        public void ConsultaWebTrasLaRemotaVaALaBaseWeb()
        {
            MetodosGenerales.InicializarParametros();
            var ctrl = new CtrlMembresias();
            var remotas = new List<Membresias>();
            var web = new List<MembresiasWeb>();
            using (var dialogos = new Dialogos())
            {
                // Both lookups fill their lists by ref and must succeed in this order without
                // showing a message box.
                Assert.True(ctrl.ObtenerRemoto("CE-000801", ref remotas));
                Assert.True(ctrl.ObtenerWeb("CE-000801", ref web));
                Assert.Empty(dialogos.Mensajes);
            }
        }

        [Fact]
        public void ActivacionRechazadaPorLaBaseWeb()
        {
            var dialogos = new Dialogos();
            using (dialogos)
            {
                dialogos.Responder("FrmActivacionLealtad", Activar("CE-000903"));
                var frm = Program.CrearFormulario("oActivarMembresia");
                frm.Show();
                // After the rejection message the form stays open, so the test cancels it itself.
                Entorno.Esperar(() => dialogos.Mensajes.Count > 0);
                Dialogos.Clic(frm, "btnCancelar");
                Entorno.Esperar(() => frm.IsDisposed);
            }

            Assert.Equal(new[] { "La membresía CE-000903 se encuentra bloqueada" }, dialogos.Mensajes);
            // The rejected membership must not have added any points rows.
            Assert.Equal(0L, Convert.ToInt64(Web("SELECT count(*) FROM puntos WHERE id_cliente = 903")));
        }

        [Fact]
        public void ConsultarTarjetaYActualizarContacto()
        {
            // paso is shared by two handlers; the update form sets it to 3 so the lookup handler
            // then reads the refreshed grid and closes.
            var paso = 0;
            object celular = null;
            var dialogos = new Dialogos();
            using (dialogos)
            {
                var abierta = false;
                dialogos.Responder("FrmMenuHerramientas", f =>
                {
                    Dialogos.Clic(f, abierta ? "btnOmitir" : "btnConsultarClienteEstrella");
                    var fin = abierta;
                    abierta = true;
                    return fin;
                });
                dialogos.Responder("FrmConsultaLealtad", f =>
                {
                    if (paso == 0)
                    {
                        Dialogos.Control<TextBox>(f, "txtBusqueda").Text = "CE-000801";
                        Dialogos.Clic(f, "btnBuscar");
                        paso = 1;
                    }
                    else if (paso == 1 && Dialogos.Control<DataGridView>(f, "dgvDatos").Rows.Count == 1)
                    {
                        Dialogos.Clic(f, "btnActualizar");
                        paso = 2;
                    }
                    else if (paso == 3)
                    {
                        // Reads the phone from the row's bound MembresiasAPI object.
                        celular = ((MembresiasAPI)Dialogos.Control<DataGridView>(f, "dgvDatos").Rows[0].DataBoundItem).Celular;
                        Dialogos.Clic(f, "btnCancelar");
                        return true;
                    }
                    return false;
                });
                dialogos.Responder("FrmActualizacionLealtad", f =>
                {
                    Dialogos.Control<TextBox>(f, "txtArea").Text = "503";
                    Dialogos.Control<TextBox>(f, "txtMovil").Text = "7555-1234";
                    Dialogos.Control<TextBox>(f, "txtEmail").Text = "ana.martinez@correo.example";
                    Dialogos.Clic(f, "btnAceptar");
                    paso = 3;
                    return true;
                });
                Application.Run(Program.CrearFormulario("oHerramientas"));
            }

            Assert.Contains("Datos de contacto actualizados exitosamente", dialogos.Mensajes);
            // Area "503" and mobile "7555-1234" are stored as "+50375551234": a plus sign and the
            // area are added and the hyphen removed.
            Assert.Equal("+50375551234", celular);
            using (var cliente = new HttpClient())
            {
                var membresia = cliente.GetStringAsync(ParametrosGenerales.UriAPILealtad + "api/membresia?tipo=membresia&busqueda=CE-000801").Result;
                Assert.Contains("\"celular\":\"+50375551234\"", membresia);
                Assert.Contains("\"email\":\"ana.martinez@correo.example\"", membresia);
            }
        }

        [Fact]
        public void ConsultarSaldoDeCertificado()
        {
            string saldo = null;
            Menu("btnConsultarCertificado", "FrmConsultaCertificadoRegalo", f =>
            {
                // saldo serves as the step marker: null means type the card and search; an empty
                // string means the result label can be read.
                if (saldo == null)
                {
                    Dialogos.Control<TextBox>(f, "txtBanda").Text = "gc5005e";
                    Dialogos.Clic(f, "btnBuscar");
                    saldo = string.Empty;
                    return false;
                }
                saldo = Dialogos.Control<Label>(f, "lblSaldo").Text;
                Dialogos.Clic(f, "btnCancelar");
                return true;
            });

            Assert.Equal("CERTIFICADO 5005: SALDO $35.00", saldo);
        }

        [Fact]
        public void UnirCertificadosPasaElSaldoAlDestino()
        {
            var dialogos = Menu("btnUnirCertificados", "FrmUnirCertificadosRegalo", f =>
            {
                Dialogos.Control<TextBox>(f, "txtOrigen").Text = "gc5006f";
                Dialogos.Control<TextBox>(f, "txtDestino").Text = "gc5007g";
                Dialogos.Clic(f, "btnAceptar");
                return true;
            });

            Assert.Contains("Certificados unidos exitosamente. Nuevo saldo: $30.00", dialogos.Mensajes);
            // The source certificate is left at 0.00 and the destination holds the merged 30.00.
            Assert.Equal(0.00m, Entorno.Consultar("valtanex", "SELECT valor FROM certificado WHERE certificado_id = 5006").Single());
            Assert.Equal(30.00m, Entorno.Consultar("valtanex", "SELECT valor FROM certificado WHERE certificado_id = 5007").Single());
        }

        [Fact]
        public void ActualizacionDeContactoMuestraElAreaGuardada()
        {
            using (var frm = new FrmActualizacionLealtad { MembresiaAPI = new MembresiasAPI { IdCliente = 801, Celular = "+50270001111" } })
            {
                frm.Show();

                // "+50270001111" is split into area "502" and mobile "70001111".
                Assert.Equal("502", Dialogos.Control<TextBox>(frm, "txtArea").Text);
                Assert.Equal("70001111", Dialogos.Control<TextBox>(frm, "txtMovil").Text);
            }
        }

        [Fact]
        public void ActualizacionDeContactoValidaAreaMovilYEmail()
        {
            using (var dialogos = new Dialogos())
            using (var frm = new FrmActualizacionLealtad { MembresiaAPI = new MembresiasAPI { IdCliente = 801, Celular = "+50370001111" } })
            {
                frm.Show();
                // Each call fills the fields, presses Aceptar and waits for one more message, so
                // the messages line up one per attempt.
                Action<string, string, string> aceptar = (area, movil, email) =>
                {
                    var antes = dialogos.Mensajes.Count;
                    Dialogos.Control<TextBox>(frm, "txtArea").Text = area;
                    Dialogos.Control<TextBox>(frm, "txtMovil").Text = movil;
                    Dialogos.Control<TextBox>(frm, "txtEmail").Text = email;
                    Dialogos.Clic(frm, "btnAceptar");
                    Entorno.Esperar(() => dialogos.Mensajes.Count > antes);
                };

                // An empty area, a short mobile, a mobile with a letter, an empty email and a
                // malformed email are each refused.
                aceptar("", "70001111", "a@b.example");
                aceptar("503", "7000-111", "a@b.example");
                aceptar("503", "7000A111", "a@b.example");
                aceptar("503", "70001111", "");
                aceptar("503", "70001111", "correo invalido");

                Assert.Equal(new[] { "Debe ingresar el área del móvil (503 para ES)", "Debe ingresar un número de móvil válido",
                                     "Debe ingresar un número de móvil válido", "Debe ingresar un email", "Debe ingresar un email válido" },
                             dialogos.Mensajes);
                // None shows that no attempt was accepted.
                Assert.Equal(DialogResult.None, frm.DialogResult);
            }
        }
    }
}

/*
 * Identifies an employee and links them to the open order read from a sales XML file, then hands
 * off to the packaging form. Load reads the XML into DocumentoVenta and loads the order header for
 * the caller-set Sala, Mesa and CodCliente, closing early if the order has a discount. An employee
 * is found by a badge swipe typed into txtBandaMagnetica or by a DUI entered on
 * FrmTecladoNumerico, then optionally receives a verification code by email and SMS.
 * btnAceptar_Click validates the code and coupon before inserting the link. Accion, Token and
 * _tokenCanje carry the step between handlers, and Cancelar resets all of them.
 */
using ZalleVel.Controllers;
using ZalleVel.DTOs;
using ZalleVel.Models;
using ZalleVel.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalleVel.Forms
{
    public partial class FrmAsociacionEmpleadoToken : Form
    {
        #region Controllers

        /// <summary>
        /// One controller of each kind per form instance, shared by every handler below.
        /// </summary>
        private CtrlEmpleados ctrlEmpleados = new CtrlEmpleados();
        private CtrlEmpleadosTokens ctrlEmpleadosTokens = new CtrlEmpleadosTokens();
        private CtrlMinutasCab ctrlMinutasCab = new CtrlMinutasCab();
        private CtrlTarjetaMinutas ctrlTarjetaMinutas = new CtrlTarjetaMinutas();
        private CtrlEmpleadosMinutas ctrlEmpleadosMinutas = new CtrlEmpleadosMinutas();

        #endregion

        #region ObjetosGlobales

        /// <summary>
        /// Created anew in EnviarSMS for each send, so it holds no state between sends.
        /// </summary>
        private SmsProvider smsProvider;

        private FrmTecladoNumerico frmTecladoNumerico;
        private FrmAgregarEmpaques frmAgregarEmpaques;

        /// <summary>
        /// Only btnTecladoDui_Click and btnTecladoCodigo_Click branch on this value; BuscarAPI
        /// leaves it at 1, and EnviarSMS moves it to 2 once a code is stored.
        /// </summary>
        public int Accion { get; set; } = 1; //1: Buscar Empleado, 2: Ingresa Token
        public Empleados Empleado { get; set; }
        public TarjetaMinutas TarjetaMinutas { get; set; }
        public DocumentoVenta DocumentoVenta { get; set; }
        public MinutasCab MinutaCab { get; set; }
        public string BandaMagnetica { get; set; }
        public string RutaXML { get; set; }
        public int Sala { get; set; }
        public int Mesa { get; set; }
        public int CodCliente { get; set; }
        /// <summary>
        /// Set only after a code is both sent and saved; when non-null, btnAceptar_Click validates
        /// the typed code against the server before linking. Cancelar sets it back to null.
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// Read once in the constructor and passed to the coupon and token validations and to the
        /// branch lookup in AgregarEmpleadoMinuta.
        /// </summary>
        public int FO { get; set; }

        #endregion

        #region Variables

        /// <summary>
        /// Tick counter for the blinking error label; timer1_Tick alternates colours for values 0
        /// to 7 and stops on the next tick.
        /// </summary>
        private int _numParpadeos = 0;
        /// <summary>
        /// Used as the generated PIN length, as the keypad's minimum and maximum, and as the exact
        /// length btnAceptar_Click requires when the birthday coupon is checked.
        /// </summary>
        private int _largoCodigoVerificacion = 4;
        /// <summary>
        /// Counts down in timer2_Tick and is restored to 60 when it reaches zero, ready for the
        /// next send.
        /// </summary>
        private int _segundosEspera = 60;

        /// <summary>
        /// Holds "9999" after Cancelar and at start; the DUI paths set it to "" before searching.
        /// BuscarAPI enables sending only when it is not "9999", and AgregarEmpleadoMinuta uses
        /// "9999" as the Token when no code was sent.
        /// </summary>
        private string _tokenCanje = "9999";

        #endregion

        /// <summary>
        /// Replaces the designer's fixed version text with the running product version, and starts
        /// with the cancel button labelled "OMITIR" because no employee is selected yet.
        /// </summary>
        public FrmAsociacionEmpleadoToken()
        {
            InitializeComponent();
            lblVersion.Text = "Ver. " + Application.ProductVersion;
            btnCancelar.Text = "OMITIR";
            FO = MetodosGenerales.ObtenerFO();
        }

        private async Task MostrarTecladoNumerico()
        {
        }

        #region Buscar
        /// <summary>
        /// Looks up an employee locally by DUI. On failure it clears the name area, shows a warning
        /// and restarts the blink; on success it stores the employee, moves Accion to 2 and enables
        /// sending a code.
        /// </summary>
        private void Buscar(string pFiltro)
        {
            var empleado = new Empleados();
            if (!ctrlEmpleados.Obtener("DUI", pFiltro, ref empleado))
            {
                lblResultado.Text = "...";
                lblError.Text = "Empleado no encontrado, intentar de nuevo";
                MetodosGenerales.MensajeAdvertencia("Empleado no encontrado, intentar de nuevo", false, this);
                btnAceptar.Visible = false;
                btnEnviarCodigo.Enabled = false;
                timer1.Enabled = true;
                return;
            }

            Empleado = empleado;
            Accion = 2;
            lblResultado.Text = Empleado.Nombres + " " + Empleado.Apellidos + "\n+503 " + Empleado.Celular + " ";
            lblError.Text = "";
            btnCancelar.Text = "CANCELAR";
            btnEnviarCodigo.Enabled = true;
            btnAceptar.Visible = true;
        }

        /// <summary>
        /// Looks up an employee through the API; "D" comes from the DUI keypad and "B" from a badge
        /// swipe. Cancelar runs before each message because it clears Empleado and resets the label
        /// colour, so rejected employees leave Empleado null and btnAceptar_Click returns early.
        /// </summary>
        private async Task BuscarAPI(string tipo, string busqueda)
        {
            lblResultado.ForeColor = Color.FromArgb(22, 27, 36);

            lblError.Text = "";
            pbArriba.Visible = false;
            Empleados empleado = null;
            empleado = await ctrlEmpleados.ObtenerAPI(tipo, busqueda);

            if (empleado == null)
            {
                Cancelar();
                lblResultado.Text = "Empleado no encontrado";
                return;
            }

            Empleado = empleado;

            // Inactive employees and those with a pending payroll signature are both rejected,
            // with the inactive check taking priority.
            if (!Empleado.Activo)
            {
                Cancelar();
                lblResultado.ForeColor = Color.DarkRed;
                lblResultado.Text = "Beneficios no disponibles";
                lblError.Text = "Empleado no se encuentra activo";
                return;
            }
            else if (Empleado.FirmaPendiente)
            {
                Cancelar();
                lblResultado.ForeColor = Color.DarkRed;
                lblResultado.Text = "Beneficios no disponibles";
                lblError.Text = "Empleado está pendiente de firma de planilla";
                return;
            }

            lblResultado.Text = Empleado.Nombres + " " + Empleado.Apellidos + "\n+503 " + Empleado.Celular + " ";

            // Locks the badge box and DUI button so a second search cannot replace the employee
            // until Cancelar runs.
            timer1.Enabled = true;
            txtBandaMagnetica.Clear();
            txtBandaMagnetica.Enabled = false;
            lblError.Text = "";
            btnAceptar.Enabled = true;
            btnCancelar.Text = "CANCELAR";
            btnTecladoDui.Enabled = false;
            // The DUI path sets _tokenCanje to "" first, so sending is enabled; a badge swipe
            // leaves "9999" from Cancelar, so the button stays disabled and the box shows "9999".
            btnEnviarCodigo.Enabled = _tokenCanje != "9999";
            txtCodigo.Text = _tokenCanje;
        }

        /// <summary>
        /// Loads matching employees by id and badge from local data and takes the first; a failed
        /// lookup resets the form instead of showing an error.
        /// </summary>
        private void BuscarExistente(int pIdEmpleado, string pBandaMagnetica)
        {
            var empleados = new List<Empleados>();
            if (!ctrlEmpleados.Obtener(pIdEmpleado, pBandaMagnetica, ref empleados))
            {
                Cancelar();
                return;
            }

            Empleado = empleados.FirstOrDefault();
            Accion = 2;
            lblResultado.Text = Empleado.Nombres + " " + Empleado.Apellidos + "\n+503 " + Empleado.Celular + " ";
            lblError.Text = "";
            btnCancelar.Text = "CANCELAR";
            btnEnviarCodigo.Enabled = true;
            btnAceptar.Visible = true;
        }
        #endregion

        #region LeerXML
        /// <summary>
        /// Reads the whole file at the configured path and maps its "doc" element onto
        /// DocumentoVenta. RutaXML is kept so BorrarEmpleadoMinuta writes back to the same file; a
        /// missing file throws out of ReadAllText into the caller.
        /// </summary>
        private void LeerXML()
        {
            var xml = string.Empty;
            RutaXML = ParametrosGenerales.RutaXMLTotalizar;
            xml = System.IO.File.ReadAllText(RutaXML);
            DocumentoVenta = MetodosGenerales.XMLToEntity<DocumentoVenta>(xml, "doc");
        }
        #endregion

        /// <summary>
        /// Returns the form to the search step: clears the employee, token and code, re-enables and
        /// focuses the badge box, disables code sending and the code keypad, and restarts the
        /// blink. It leaves lblResultado's text alone, so callers set their own message afterwards.
        /// </summary>
        private void Cancelar()
        {
            txtBandaMagnetica.Clear();
            timer1.Enabled = true;
            _tokenCanje = "9999";
            Accion = 1;
            txtCodigo.Text = "";
            txtCodigo.Enabled = false;
            lblResultado.ForeColor = Color.FromArgb(22, 27, 36);
            lblError.Text = "";
            Empleado = null;
            Token = null;
            btnAceptar.Enabled = false;
            btnCancelar.Text = "OMITIR";
            txtBandaMagnetica.Enabled = true;
            txtBandaMagnetica.Focus();
            btnEnviarCodigo.Enabled = false;
            btnTecladoDui.Enabled = true;
            btnTecladoCodigo.Enabled = false;
            chkAplicarCuponCumpleanero.Checked = false;
        }

        /// <summary>
        /// Deletes the card association for the document's Sala, Mesa and CodCliente with an empty
        /// alias. Both outcomes rewrite the XML file: a zero result writes an error message and
        /// failure flags into the document and returns false; otherwise Tarjeta and
        /// EjecucionExterna are cleared before saving. LeerXML must have run first.
        /// </summary>
        private bool BorrarEmpleadoMinuta()
        {
            TarjetaMinutas = new TarjetaMinutas
            {
                Sala = DocumentoVenta.Sala,
                Mesa = DocumentoVenta.Mesa,
                CodCliente = DocumentoVenta.CodCliente,
                AliasTarjeta = ""
            };

            if (ctrlTarjetaMinutas.Borrar(TarjetaMinutas) == 0)
            {
                DocumentoVenta.Msg = "Error al borrar membresias localmente.";
                DocumentoVenta.EjecucionExterna.Correcta = 0;
                DocumentoVenta.EjecucionExterna.AccionSiIncorrecta = 1;
                var xmlLocal = MetodosGenerales.EntityToXML(DocumentoVenta);
                MetodosGenerales.SaveFile(RutaXML, xmlLocal, true);
                return false;
            }
            DocumentoVenta.Tarjeta = null;
            DocumentoVenta.EjecucionExterna = null;
            var xml = MetodosGenerales.EntityToXML(DocumentoVenta);
            MetodosGenerales.SaveFile(RutaXML, xml, true);
            return true;
        }

        /// <summary>
        /// Cancelar runs first so the controls start in the search state; LeerXML must precede the
        /// Tarjeta check below. Sala, Mesa and CodCliente must be set by the caller before the form
        /// loads. Setting DialogResult does not stop this method, so the remaining checks still
        /// run.
        /// </summary>
        private void FrmAsociacionEmpleadoToken_Load(object sender, EventArgs e)
        {
            Cancelar();
            LeerXML();

            var minutasCab = new List<MinutasCab>();

            minutasCab = ctrlMinutasCab.Obtener(Sala, Mesa, CodCliente);
            if (minutasCab.Count > 0)
            {
                MinutaCab = minutasCab.FirstOrDefault();
            }
            else
            {
                MetodosGenerales.MensajeError("No se pudo encontrar la minuta asociada al empleado", false, this);
                DialogResult = DialogResult.Cancel;
            }

            // Runs when there is no card (IdTarjeta 0) or its type is neither 1 nor 3. For
            // example, type 2 with PorcCargo 10 shows the discount warning and cancels; type 1
            // skips the block, leaving txtCodigo's MaxLength at the designer's 6.
            if (DocumentoVenta.Tarjeta.IdTarjeta == 0 || (DocumentoVenta.Tarjeta.TipoTarjeta != 1 && DocumentoVenta.Tarjeta.TipoTarjeta != 3))
            {
                if (minutasCab.Count > 0)
                {
                    if (MinutaCab.PorcCargo != 0)
                    {
                        MetodosGenerales.MensajeAdvertencia("No se puede asociar empleado a una cuenta con descuento", false, this);
                        DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    MetodosGenerales.MensajeError("No se pudo encontrar la minuta asociada al empleado", false, this);
                    DialogResult = DialogResult.Cancel;
                }

                Accion = 1;
                // Limits typed codes to the verification length only in this branch.
                txtCodigo.MaxLength = _largoCodigoVerificacion;
            }
        }

        /// <summary>
        /// Same flow as btnTecladoDui_Click in step 1, plus code entry in step 2. A confirmed DUI
        /// is copied into the badge box and searched with type "D" after clearing _tokenCanje;
        /// cancelling the keypad resets the form.
        /// </summary>
        private async void btnTeclado_Click(object sender, EventArgs e)
        {
            frmTecladoNumerico = new FrmTecladoNumerico();

            if (Accion == 1)
            {
                frmTecladoNumerico.Titulo = "DIGITE EL DUI";
                frmTecladoNumerico.LargoMinimo = 9;
                frmTecladoNumerico.LargoMaximo = 9;

                if (frmTecladoNumerico.ShowDialog() == DialogResult.OK)
                {
                    txtBandaMagnetica.Text = frmTecladoNumerico.ValorEntrada;
                    _tokenCanje = "";
                    await BuscarAPI("D", frmTecladoNumerico.ValorEntrada);
                }
                else
                {
                    Cancelar();
                }
            }
            else if (Accion == 2)
            {
                frmTecladoNumerico.Titulo = "DIGITE EL CÓDIGO";
                frmTecladoNumerico.LargoMinimo = _largoCodigoVerificacion;
                frmTecladoNumerico.LargoMaximo = _largoCodigoVerificacion;

                if (frmTecladoNumerico.ShowDialog() == DialogResult.OK)
                {
                    txtCodigo.Text = frmTecladoNumerico.ValorEntrada;
                }
            }
        }

        /// <summary>
        /// Interval is 300 ms: values 0 to 7 give eight colour changes, gold on even and red on
        /// odd, and the ninth tick, about 2.7 s after enabling, resets the counter and stops the
        /// timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_numParpadeos <= 7)
            {
                if (_numParpadeos % 2 == 0)
                {
                    lblError.ForeColor = Color.FromArgb(248, 197, 87);
                }
                else
                {
                    lblError.ForeColor = Color.FromArgb(255, 0, 0);
                }
                _numParpadeos++;
            }
            else
            {
                _numParpadeos = 0;
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Checks run in order: the birthday coupon needs a code of exact length and a passing
        /// coupon validation, then a sent Token needs the typed code to validate, and only then is
        /// the employee linked. A validation that returns false with no messages lets the flow
        /// continue. On success the form is hidden, not closed, and the packaging form is shown
        /// modeless.
        /// </summary>
        private async void btnAceptar_Click(object sender, EventArgs e)
        {
            if (Empleado == null) return;

            lblError.Text = "";
            timer1.Enabled = false;

            if (chkAplicarCuponCumpleanero.Checked)
            {
                var codigo = txtCodigo.Text.Trim();
                if (codigo.Length != _largoCodigoVerificacion)
                {
                    lblError.Text = "Cupón cumpleañero necesita código de verificación";
                    MetodosGenerales.MensajeAdvertencia("Cupón cumpleañero necesita código de verificación", false, this);
                    timer1.Enabled = true;
                    txtCodigo.Focus();
                    return;
                }

                var validaciones = new List<Validaciones>();
                if (!ctrlEmpleados.ValidarCuponCumpleanero(Empleado.IdEmpleado, FO, ref validaciones))
                {
                    if (validaciones.Count > 0)
                    {
                        // Each message gets its own warning box, while lblError keeps only the
                        // last one.
                        foreach (var validacion in validaciones)
                        {
                            lblError.Text = validacion.Mensaje;
                            MetodosGenerales.MensajeAdvertencia(validacion.Mensaje, false, this);
                        }
                        timer1.Enabled = true;
                        txtCodigo.Focus();
                        return;
                    }
                }
            }

            if (Token != null)
            {
                var codigo = txtCodigo.Text.Trim();
                //validar código de vigencia, si es invalido no deja seguir
                var validaciones = new List<Validaciones>();
                if (!ctrlEmpleadosTokens.Validar(Empleado.IdEmpleado, FO, codigo, ref validaciones))
                {
                    if (validaciones.Count > 0)
                    {
                        foreach (var validacion in validaciones)
                        {
                            lblError.Text = validacion.Mensaje;
                            MetodosGenerales.MensajeAdvertencia(validacion.Mensaje, false, this);
                        }
                        timer1.Enabled = true;
                        txtCodigo.Focus();
                        return;
                    }
                }
            }

            // A failed insert resets the whole form, so the user must search the employee again.
            if (!await AgregarEmpleadoMinuta())
            {
                Cancelar();
                lblError.Text = "Error al asociar el empleado a la minuta";
                return;
            }

            frmAgregarEmpaques = new FrmAgregarEmpaques();
            Hide();
            frmAgregarEmpaques.Show();
        }

        /// <summary>
        /// Same confirmation and send as btnEnviarCodigo_Click; only a Yes answer sends.
        /// </summary>
        private async void lnkEnviar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult resultado = MetodosGenerales.MensajePregunta("La confirmación de código solo es necesario si va aplicar CRÉDITO DE EMPLEADO.\n¿Seguro que desea continuar?", true, this);

            if (resultado != DialogResult.Yes)
            {
                return;
            }

            await EnviarSMS();
        }

        /// <summary>
        /// Normalises the phone by trimming and removing dashes, then keeps its last 8 digits. For
        /// example "+503 7000-0000" becomes "+503 70000000", which has at least 8 characters, so it
        /// keeps "70000000", which starts with 7 and is accepted. A phone under 8 characters or not
        /// starting with 6 or 7 stops the send; an empty phone or email just skips that channel.
        /// </summary>
        private async Task EnviarSMS()
        {
            bool tokenMailEnviado = false;
            bool tokenEnviado = false;
            //Envía a número de celular
            #region Recupar información del celular
            var sendEmail = true;
            var phoneValido = true;
            var numeroCelular = Empleado.Celular?.Trim() ?? "";
            numeroCelular = numeroCelular.Replace("-", "");
            if (string.IsNullOrEmpty(numeroCelular))
            {
                phoneValido = false;
            }
            else
            {
                if (numeroCelular.Length < 8)
                {
                    MetodosGenerales.MensajeAdvertencia("Número de celular inválido", false, this);
                    return;
                }
                else
                {
                    numeroCelular = numeroCelular.Substring(numeroCelular.Length - 8, 8);
                    if (!numeroCelular.StartsWith("6") && !numeroCelular.StartsWith("7"))
                    {
                        MetodosGenerales.MensajeAdvertencia("Número de celular debe empezar con 6 o 7", false, this);
                        return;
                    }
                }
            }

            var correo = Empleado.Email?.Trim() ?? "";
            if (string.IsNullOrEmpty(correo))
            {
                sendEmail = false;
            }

            if (!phoneValido && !sendEmail)
            {
                MetodosGenerales.MensajeAdvertencia("Empleado debe tener correo o celular registrado", false, this);
                return;
            }
            #endregion

            btnEnviarCodigo.Text = "Enviando...";
            btnEnviarCodigo.Enabled = false;

            try
            {
                var empleadoToken = new EmpleadosTokens();
                // The token record copies the order id and start date from MinutaCab, so this
                // needs the header found in Load.
                var codigo = MetodosGenerales.GetRandomPin(_largoCodigoVerificacion);
                empleadoToken.IdEmpleado = Empleado.IdEmpleado;
                empleadoToken.Celular = Empleado.Celular;
                empleadoToken.CodigoVerificacion = codigo;
                empleadoToken.IdMinuta = MinutaCab.IdMinuta;
                empleadoToken.FechaIni = MinutaCab.FechaIni;
                empleadoToken.CodVendedor = DocumentoVenta.CodVendedor;

                if (sendEmail)
                {
                    string msg = "";
                    string body = "Hola " + Empleado.Nombres + ", tu código de verificación es " + codigo + ".";
                    MailProvider.IsBodyHTML = false;
                    var msgFrom = "GL ";
                    tokenMailEnviado = MailProvider.Send(ref msg, "", correo, msgFrom + "Código de verificación", body, "", "");
                }
                if (phoneValido)
                {
                    string destinationNumber = "503" + numeroCelular;
                    smsProvider = new SmsProvider();
                    string mensaje = "Hola " + Empleado.Nombres + ", tu código de verificación es " + codigo + ".";
                    tokenEnviado = await smsProvider.SendSms(destinationNumber, mensaje);
                }

                // Success on either channel counts as sent.
                tokenEnviado = tokenMailEnviado || tokenEnviado;

                if (!tokenEnviado)
                {
                    lblError.Text = "Ocurrió un error al enviar el SMS";
                    MetodosGenerales.MensajeAdvertencia("Ocurrió un error al enviar el SMS", false, this);
                    return;
                }

                // The code becomes the form's Token only after it is both delivered and stored;
                // then the code box opens, the resend countdown starts and Accion moves to 2.
                if (await ctrlEmpleadosTokens.InsertarAsync(empleadoToken) <= 0)
                {
                    MetodosGenerales.MensajeAdvertencia("Ocurrió un error al guardar el código de verificación", false, this);
                    tokenEnviado = false;
                    return;
                }
                Token = codigo;
                txtCodigo.Enabled = true;
                txtCodigo.Clear();
                txtCodigo.Focus();
                btnEnviarCodigo.Text = "Reenviar en 60 seg";
                btnEnviarCodigo.Enabled = false;
                timer2.Enabled = true;
                btnTecladoCodigo.Enabled = true;
                Accion = 2;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeAdvertencia(ex.Message, false, this);
                tokenEnviado = false;
            }
            finally
            {
                // On every failure path tokenEnviado is false here, so the button returns to
                // "Enviar código"; after success it stays disabled and timer2 owns its text.
                if (!tokenEnviado)
                {
                    btnEnviarCodigo.Text = "Enviar código";
                    btnEnviarCodigo.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Substitutes "9999" as the Token when no code was sent from a badge-only search. Looks up
        /// the branch by FO and picks the employee benefit whose IdMarca matches it; List.Find
        /// yields null when none matches. Any exception, including First() on an empty branch list,
        /// is shown and returns false, and a positive insert count is success.
        /// </summary>
        private async Task<bool> AgregarEmpleadoMinuta()
        {
            try
            {
                if (_tokenCanje == "9999" && Token == null)
                {
                    Token = _tokenCanje;
                }
                var ctrlSucursalValtanex = new CtrlSucursalValtanex();
                var sucursales = await ctrlSucursalValtanex.ObtenerAsync(FO);
                var sucursal = sucursales.First();

                EmpleadosBeneficios empleadosBeneficios = new EmpleadosBeneficios();
                empleadosBeneficios = Empleado.EmpleadoBeneficio.Find(b => b.IdMarca == sucursal.IdMarca);
                return await ctrlEmpleadosMinutas.InsertarAsync(Empleado, empleadosBeneficios, DocumentoVenta, Token, chkAplicarCuponCumpleanero.Checked) > 0;
            }
            catch(Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false, null);
                return false;
            }
        }

        /// <summary>
        /// Runs every 1000 ms: the first tick shows 59 and the sixtieth reaches 0, which stops the
        /// timer, restores 60 and re-enables resending.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            _segundosEspera--;
            btnEnviarCodigo.Text = string.Format("Reenviar en {0} seg", _segundosEspera);

            if (_segundosEspera == 0)
            {
                timer2.Enabled = false;
                _segundosEspera = 60;
                btnEnviarCodigo.Text = "Reenviar código";
                btnEnviarCodigo.Enabled = true;
            }
        }

        private void chkAplicarCuponCumpleanero_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With an employee selected this button acts as CANCELAR and returns to the search step
        /// with the prompt and arrow; with none it acts as OMITIR and closes the form with Cancel.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (Empleado != null)
            {
                Cancelar();
                lblResultado.Text = "Por favor, deslice el gafete o digite el DUI";
                pbArriba.Visible = true;
                return;
            }

            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Acts only on Enter with at least 40 characters, so shorter reads stay in the box.
        /// BandaMagnetica keeps the lower-cased read before stripping; the searched value has %, _
        /// and ? removed and &amp; turned into ^, then is trimmed. Exceptions become error messages
        /// because an async void handler has no caller to catch them.
        /// </summary>
        private async void txtBandaMagnetica_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return && txtBandaMagnetica.Text.Length >= 40)
                {
                    BandaMagnetica = txtBandaMagnetica.Text.ToLower();
                    txtBandaMagnetica.Text = BandaMagnetica.Replace("%", "").Replace("_", "").Replace("?", "").Replace("&", "^").Trim();
                    await BuscarAPI("B", txtBandaMagnetica.Text);
                }
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false, this);
            }
        }

        /// <summary>
        /// In step 1 opens a 9-digit keypad and searches the API by DUI; cancelling the keypad, or
        /// pressing in any other step, resets the form.
        /// </summary>
        private async void btnTecladoDui_Click(object sender, EventArgs e)
        {
            frmTecladoNumerico = new FrmTecladoNumerico();

            if (Accion == 1)
            {
                frmTecladoNumerico.Titulo = "DIGITE EL DUI";
                frmTecladoNumerico.LargoMinimo = 9;
                frmTecladoNumerico.LargoMaximo = 9;

                if (frmTecladoNumerico.ShowDialog() == DialogResult.OK)
                {
                    txtBandaMagnetica.Text = frmTecladoNumerico.ValorEntrada;
                    _tokenCanje = "";
                    await BuscarAPI("D", frmTecladoNumerico.ValorEntrada);
                }
                else
                {
                    Cancelar();
                }
            }
            else
            {
                Cancelar();
            }
        }

        /// <summary>
        /// Opens the code keypad only in step 2, which EnviarSMS sets once a code has been stored.
        /// </summary>
        private void btnTecladoCodigo_Click(object sender, EventArgs e)
        {
            frmTecladoNumerico = new FrmTecladoNumerico();

            if (Accion == 2)
            {
                frmTecladoNumerico.Titulo = "DIGITE EL CÓDIGO";
                frmTecladoNumerico.LargoMinimo = _largoCodigoVerificacion;
                frmTecladoNumerico.LargoMaximo = _largoCodigoVerificacion;

                if (frmTecladoNumerico.ShowDialog() == DialogResult.OK)
                {
                    txtCodigo.Text = frmTecladoNumerico.ValorEntrada;
                }
            }
        }

        /// <summary>
        /// Sending requires a Yes answer, since the prompt says the code is only needed for
        /// employee credit.
        /// </summary>
        private async void btnEnviarCodigo_Click(object sender, EventArgs e)
        {
            DialogResult resultado = MetodosGenerales.MensajePregunta("La confirmación de código solo es necesario si va aplicar CRÉDITO DE EMPLEADO.\n¿Seguro que desea continuar?", true, this);

            if (resultado != DialogResult.Yes)
            {
                return;
            }

            await EnviarSMS();
        }
    }
}

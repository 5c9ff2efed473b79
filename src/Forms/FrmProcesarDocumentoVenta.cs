/*
 * Runs as a small borderless, topmost window that handles one sales document passed in as an XML
 * file and then closes the application. Load reads the parameters and starts a timer, and the
 * timer's first tick runs Procesar once. Procesar reads the document from RutaXML and handles
 * credit notes. For invoices it validates the document, then processes in turn the gift
 * certificate, discount coupons, membership points and employee records tied to the ticket, then
 * the invoice itself, then any certificate recharges and free lines. Any exception is written back
 * into the same XML file as a failed result, so the caller can read it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    using Models;
    public partial class FrmProcesarDocumentoVenta : Form
    {
        /// <summary>
        /// Each controller is created once per form and reused across the single processing run.
        /// </summary>
        private CtrlDocumentoVenta ctrlDocumentoVenta = new CtrlDocumentoVenta();
        private CtrlTiquetsLin ctrlTiquetsLin = new CtrlTiquetsLin();
        private CtrlCertificadosRegaloMinutas ctrlCertificadoRegaloMinutas = new CtrlCertificadosRegaloMinutas();
        private CtrlCuponesOKYMinutas ctrlCuponesOKYMinutas = new CtrlCuponesOKYMinutas();
        private CtrlOKYAPI ctrlOKYAPI = new CtrlOKYAPI();
        private CtrlMembresiasMinutas ctrlMembresiasMinutas = new CtrlMembresiasMinutas();
        private CtrlMembresiasPromociones ctrlMembresiasPromociones = new CtrlMembresiasPromociones();
        private CtrlEmpleadosMinutas ctrlEmpleadosMinutas = new CtrlEmpleadosMinutas();
        private CtrlCertificados ctrlCertificados = new CtrlCertificados();
        private CtrlParametros ctrlParametros = new CtrlParametros();
        private Certificados certificado;
        private CertificadosRegaloMinutas certificadoRegaloMinuta;
        private MembresiasMinutas membresiaMinuta;
        private List<TiquetsLinGratis> lstTiquetsLinGratis = new List<TiquetsLinGratis>();
        private List<Parametros> lstParametros = new List<Parametros>();
        private EmpleadosMinutas empleadoMinuta;
        private FrmRecargaCertificadoRegalo frmRecargaCertificadoRegalo;

        /// <summary>
        /// Both the caller and the error paths read and write the document at this path. Field
        /// initializers run before the constructor body, so this default is read before
        /// InicializarParametros is called.
        /// </summary>
        public string RutaXML { get; set; } = ParametrosGenerales.RutaXMLGuardarDocumento;
        public FrmProcesarDocumentoVenta()
        {
            this.InitializeComponent();
            MetodosGenerales.InicializarParametros();
            this.lblVersion.Text = "Ver. " + Application.ProductVersion;
        }

        /// <summary>
        /// Procesar replaces this with the object read from the XML file. The catch block and
        /// lnkSalir then write it back.
        /// </summary>
        public DocumentoVenta DocumentoVenta { get; set; }

        private async Task Procesar()
        {
            try
            {
                string xml = string.Empty;
                xml = File.ReadAllText(this.RutaXML);
                this.DocumentoVenta = MetodosGenerales.XMLToEntity<DocumentoVenta>(xml, "doc");

                int foDistribuidor = 0;
                // If the FO_DISTRIBUIDOR entry is missing or not numeric, TryParse leaves
                // foDistribuidor at 0. Only documents whose FO is 0 then match below.
                int.TryParse(this.lstParametros.FirstOrDefault(p => p.Clave == "FO_DISTRIBUIDOR")?.Valor.ToString(), out foDistribuidor);

                // A credit note is credited only when its FO equals the configured distributor.
                // Because its TipoDoc is not FACVENTA, it then returns at the next check.
                if (this.DocumentoVenta.TipoDoc == "ABONO" && foDistribuidor == this.DocumentoVenta.FO)
                {
                    await Task.Run(() => this.AbonarDocumento());
                }

                if (this.DocumentoVenta.TipoDoc != "FACVENTA")
                {
                    return;
                }

                List<Validaciones> lstValidaciones = new List<Validaciones>();
                // The run stops only when validation fails and at least one message was collected.
                // Only the first message goes into the exception. A failure with an empty list
                // carries on.
                if (!ctrlDocumentoVenta.ValidarFactVenta(DocumentoVenta, ref lstValidaciones))
                {
                    if (lstValidaciones.Count > 0)
                    {
                        throw new Exception($"Error de validación:\n - {lstValidaciones.First().Mensaje}");
                    }
                }

                this.certificadoRegaloMinuta = (await ctrlCertificadoRegaloMinutas.ObtenerTiquetAsync(this.DocumentoVenta)).FirstOrDefault();
                
                if (this.certificadoRegaloMinuta != null)
                {
                    // The gift certificate's minute is processed only when the certificate update
                    // reports success. Only the first minute returned is used.
                    if (await this.ctrlCertificados.ActualizarValtanexAsync(this.certificadoRegaloMinuta.IdCertificadoRegalo, this.certificadoRegaloMinuta.Monto, this.certificadoRegaloMinuta.IdTipoTransaccion))
                    {
                        await this.ctrlCertificadoRegaloMinutas.ProcesarAsync(this.certificadoRegaloMinuta, this.DocumentoVenta);
                    }
                }

                if (ParametrosGenerales.AplicaCuponesOKY)
                {
                    foreach (CuponesOKYMinutas cuponOKYMinuta in await this.ctrlCuponesOKYMinutas.ObtenerTiquetAsync(this.DocumentoVenta))
                    {
                        // The first element of the returned array is taken as the redemption id
                        // and the second as the confirmation code. If one coupon throws, the
                        // coupons before it stay processed and the rest are skipped.
                        string[] canje = await this.ctrlOKYAPI.CanjearAsync(cuponOKYMinuta, this.DocumentoVenta);
                        cuponOKYMinuta.IdCanje = canje[0];
                        cuponOKYMinuta.CodigoConfirmacionCanje = canje[1];
                        await this.ctrlCuponesOKYMinutas.ProcesarAsync(cuponOKYMinuta, this.DocumentoVenta);
                    }
                }

                this.membresiaMinuta = (await this.ctrlMembresiasMinutas.ObtenerTiquetAsync(this.DocumentoVenta)).FirstOrDefault();
                
                if (this.membresiaMinuta != null)
                {
                    int? idPromocion = null;

                    List<MembresiasPromociones> lstPromociones = await this.ctrlMembresiasPromociones.Obtener(this.DocumentoVenta.FO, this.membresiaMinuta.Fecha, this.membresiaMinuta.MontoPuntos);
                    if (lstPromociones.Count > 0)
                    {
                        var promocion = lstPromociones.First();
                        // With "x", only the points up to MontoMaximo are multiplied. For example,
                        // 100 points, a maximum of 60 and Valor 3 give min(100, 60) = 60, then 100
                        // + 60 × 2 = 220. With "+", Valor 50 gives 150. Only the first promotion
                        // returned counts.
                        if (promocion.Factor == "x")
                        {
                            var aplicableHasta = Math.Min(this.membresiaMinuta.MontoPuntos, promocion.MontoMaximo);
                            this.membresiaMinuta.MontoPuntos += aplicableHasta * (promocion.Valor - 1);
                        }
                        else if (promocion.Factor == "+")
                        {
                            this.membresiaMinuta.MontoPuntos += promocion.Valor;
                        }

                        idPromocion = promocion.IdPromocion;
                    }

                    await this.ctrlMembresiasMinutas.ProcesarAsync(this.membresiaMinuta, this.DocumentoVenta, idPromocion);
                }

                this.empleadoMinuta = (await this.ctrlEmpleadosMinutas.ObtenerTiquetAsync(this.DocumentoVenta)).FirstOrDefault();
                
                if (this.empleadoMinuta != null)
                {
                    await this.ctrlEmpleadosMinutas.ProcesarAsync(this.empleadoMinuta, this.DocumentoVenta);
                }

                // The invoice is processed only after all ticket minutes above, so an earlier
                // exception means it is never processed.
                await this.ctrlDocumentoVenta.ProcesarFactVenta(this.DocumentoVenta);

                List<TiquetsLin> tiquetsLin = new List<TiquetsLin>();
                tiquetsLin = await this.ctrlCertificadoRegaloMinutas.ObtenerMinutaLinAsync(this.DocumentoVenta.FO, this.DocumentoVenta.Serie, this.DocumentoVenta.Numero, this.DocumentoVenta.N);
                
                // Certificate recharges are shown one modal dialog per line. Correlativo is
                // 1-based and Total is the line count, so the second of three lines gets 2 and 3.
                int i = 1, areaCount = tiquetsLin.Count;
                foreach (TiquetsLin linea in tiquetsLin)
                {
                    this.frmRecargaCertificadoRegalo = new FrmRecargaCertificadoRegalo();
                    this.frmRecargaCertificadoRegalo.Correlativo = i;
                    this.frmRecargaCertificadoRegalo.Total = areaCount;
                    this.frmRecargaCertificadoRegalo.RutaXML = this.RutaXML;
                    this.frmRecargaCertificadoRegalo.DocumentoVenta = this.DocumentoVenta;
                    this.frmRecargaCertificadoRegalo.CertificadoRegaloMinutaLin = linea;
                    this.frmRecargaCertificadoRegalo.ShowDialog();

                    // A cancelled recharge only shows a warning, and the loop moves on to the next
                    // line.
                    if (this.frmRecargaCertificadoRegalo.DialogResult == DialogResult.Cancel)
                    {
                        MetodosGenerales.MensajeAdvertencia($"El certificado {i.ToString()} no pudo recargarse. Reportar a IT.");
                    }
                    this.frmRecargaCertificadoRegalo.Dispose();
                    i++;
                }

                this.lstTiquetsLinGratis = await this.ctrlTiquetsLin.ObtenerGratisAsync(this.DocumentoVenta.FO, this.DocumentoVenta.Serie, this.DocumentoVenta.Numero, this.DocumentoVenta.N);
                
                if (this.lstTiquetsLinGratis.Count > 0)
                {
                    FrmSeleccionMotivos frm = new FrmSeleccionMotivos();
                    frm.TipoMotivo = "I";
                    frm.lstTiquetsLinGratis = this.lstTiquetsLinGratis;
                    frm.DocumentoVenta = this.DocumentoVenta;
                    // This form is hidden before the reason dialog opens. The dialog is given the
                    // free lines with motive type "I".
                    this.Hide();
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Si el XML no se pudo leer no hay documento: se crea uno para devolver el error al POS.
                this.DocumentoVenta = this.DocumentoVenta ?? new DocumentoVenta();
                this.DocumentoVenta.Msg = ex.Message;

                // These flags mark the external run as failed for whoever reads the XML back. The
                // same fields are set in lnkSalir_LinkClicked.
                this.DocumentoVenta.EjecucionExterna.Correcta = 0;
                this.DocumentoVenta.EjecucionExterna.AccionSiIncorrecta = 1;
                string xml = MetodosGenerales.EntityToXML<DocumentoVenta>(this.DocumentoVenta);
                await MetodosGenerales.SaveFileAsync(this.RutaXML, xml, true);

                // The file is also copied into a temp subfolder. For example,
                // "C:/pos/guardardocumento.xml" becomes "C:/pos/temp/guardardocumento.xml". Only
                // that exact forward-slash segment is replaced.
                string rutaTemp = this.RutaXML.Replace("/guardardocumento.xml", "/temp/guardardocumento.xml");
                File.Copy(this.RutaXML, rutaTemp, true);

                lblError.Text = ex.Message;
                lblError.Visible = true;
            }
        }

        private void FrmProcesarDocumentoVenta_Load(object sender, EventArgs e)
        {
            // The parameters must be loaded before the timer starts, because Procesar looks up
            // FO_DISTRIBUIDOR in lstParametros.
            ctrlParametros.Obtener("", ref lstParametros);
            lblError.Visible = false;
            this.tmrEjecutar.Enabled = true;
        }

        /// <summary>
        /// Procesar runs this through Task.Run, so the credit note call runs off the UI thread.
        /// </summary>
        private void AbonarDocumento()
        {
            ctrlDocumentoVenta.Abonar(this.DocumentoVenta);
        }

        private void ProcesarDocumento()
        {
            ctrlDocumentoVenta.Procesar(this.DocumentoVenta);
        }

        /// <summary>
        /// When confirmed, this writes the same failure result as the catch block in Procesar, but
        /// saves synchronously. The application exits whatever the answer.
        /// </summary>
        private void lnkSalir_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (MetodosGenerales.MensajePregunta("¿Enviar errores para cancelar el registro de ticket?") == System.Windows.Forms.DialogResult.Yes)
            {
                this.DocumentoVenta.Msg = "Error personalizado desde el plugin.";

                this.DocumentoVenta.EjecucionExterna.Correcta = 0;
                this.DocumentoVenta.EjecucionExterna.AccionSiIncorrecta = 1;
                string xml = MetodosGenerales.EntityToXML<DocumentoVenta>(this.DocumentoVenta);
                MetodosGenerales.SaveFile(this.RutaXML, xml, true);
            }
            Application.Exit();
        }

        private async void tmrEjecutar_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first so that no further 250 ms tick starts Procesar again
            // while it is still awaiting.
            this.tmrEjecutar.Enabled = false;
            await Procesar();
            // The application exits after Procesar returns, whether it succeeded or handled an
            // exception.
            Application.Exit();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}

/*
 * Runs as a small borderless, topmost window that reads a saved document from an XML file and,
 * depending on its type, either sends a purchase order to a remote ordering API or shows a list of
 * orders, then closes the application. Load starts a one-shot timer whose tick calls Procesar, so
 * the work begins after the window is shown. Procesar reads the XML into Documento and checks the
 * supplier code. For purchase orders it then runs a validation dialog, stores that dialog's header
 * and detail lines in fields, and ProcesarPedidoApi posts them.
 */
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using RestSharp;
using Newtonsoft.Json;
using System.IO;

namespace ZalleVel.Forms
{
    public class FrmGuardarDocumento : Form
    {
        private System.ComponentModel.IContainer components;
        private LinkLabel lnkSalir;
        private Timer tmrEjecutar;
        private Label lblError;
        private Label label1;
        private Label lblVersion;

        /// <summary>
        /// The four Planta values treated as internal suppliers. Only purchase orders for these are
        /// sent to the API, while the first check in Procesar accepts any Planta value.
        /// </summary>
        private int[] proveedoresInternos = new int[] { (int)Planta.ALMACEN, (int)Planta.PASTELES, (int)Planta.PAN, (int)Planta.ALIMENTOS };
        /// <summary>
        /// pedCompraCab and pedidoDetalle are replaced by the validation dialog's results before
        /// ProcesarPedidoApi reads them, so these initial empty instances are only defaults.
        /// </summary>
        private PedCompraCab pedCompraCab = new PedCompraCab();
        private List<PedCompraLin> pedCompraLin = new List<PedCompraLin>();
        private List<PedidoDetalle> pedidoDetalle = new List<PedidoDetalle>();

        private CtrlPedCompraCab ctrlPedCompraCab = new CtrlPedCompraCab();

        public FrmGuardarDocumento()
        {
            InitializeComponent();
            // Must run before the XML path, API URI and API key are read from ParametrosGenerales
            // by the methods below.
            MetodosGenerales.InicializarParametros(false);

            lblVersion.Text = "Ver. " + Application.ProductVersion;
        }

        public Documento Documento { get; set; }
        public string RutaXML { get; set; }

        /// <summary>
        /// On any failure it shows the error and leaves Documento as it was, which is null on a
        /// fresh form, so the second switch in Procesar falls to its default and exits.
        /// </summary>
        private void LeerXML()
        {
            string strXml = string.Empty;

            try
            {
                RutaXML = ParametrosGenerales.RutaXMLPlugin14;
                strXml = File.ReadAllText(RutaXML);

                Documento = MetodosGenerales.XMLToEntity<Documento>(strXml, "doc");
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError("Error al leer XML: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true only after the central order number is saved locally. Every other outcome
        /// throws, and Procesar's catch turns the exception's text into a message box.
        /// </summary>
        private async Task<bool> ProcesarPedidoApi()
        {
            var client = new RestClient(ParametrosGenerales.UriCotizador);
            var request = new RestRequest("/PedidoService/Upsert/0", Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("x-api-key", ParametrosGenerales.ApiKeyCotizador);

            var idSucursal = ctrlPedCompraCab.GetFo();
            var NombreProveedor = ctrlPedCompraCab.GetNombreProveedor(pedCompraCab.CodProveedor);

            // Keeps only lines whose Observacion is null or empty. A null Observacion gives null >
            // 0, which is false, so the line is kept. "abc" gives 3 > 0, so the line is dropped.
            pedidoDetalle = pedidoDetalle.Where(x => !(x.Observacion?.Length > 0)).ToList();

            //cambio todas las sucursales origen por la sucursal del usuario que realiza el pedido, en versiones anteriores no se cargaba la sucursal origen
            pedidoDetalle.ForEach(x => x.IdSucursal = idSucursal);

            // fechaPedido is today's date with the time part removed. Both origin and destination
            // use the user's branch. Serie, Numero, supplier and user come from the XML, and
            // fechaEntrega comes from the dialog's header.
            var pedido = new
            {
                serie = Documento.Serie,
                NumeroNeg = Documento.Numero,
                fechaPedido = DateTime.Now.Date,
                fechaEntrega = pedCompraCab.FechaEntrega,
                codProveedor = Documento.CodProveedor,
                nombreProveedor = NombreProveedor,
                nombreProveedorSimplificado = NombreProveedor,
                idSucursalOrigen = idSucursal,
                idSucursalDestino = idSucursal,
                detalles = pedidoDetalle,
                CodUsuario = Documento.CodVendedor
            };

            request.AddJsonBody(pedido);

            var response = await client.ExecuteAsync(request);

            if (response.IsSuccessful)
            {
                Dictionary<string, dynamic> dictionary = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>(response.Content);

                // A missing key, a null body or a number of zero or less all count as failure,
                // even when the HTTP status is successful.
                if (dictionary != null && dictionary.ContainsKey("numeroPedido") && Convert.ToInt32(dictionary["numeroPedido"]) > 0)
                {
                    // Stores the returned order number against the document's Serie, Numero and N.
                    ctrlPedCompraCab.PedCompraSuPedidoUpdate(Documento.Serie, Documento.Numero, Documento.N, Convert.ToInt32(dictionary["numeroPedido"]));

                    MetodosGenerales.MensajeInformacion("Pedido Confirmado con Exito!");
                    return true;
                }
                else
                {
                    throw new Exception("Error al enviar pedido a central " + response.Content.ToString());
                }
            }
            else
            {
                throw new Exception("Error: \n\n " + response.Content);
            }
        }

        private void lnkSalir_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Application.Exit();
        }

        private async Task Procesar()
        {
            // Task.Run keeps the file read off the UI thread. The await then resumes on the UI
            // thread, so the dialogs below are created there.
            await Task.Run(() => { LeerXML(); }); //POR EL XML

            // Purchase orders and delivery notes whose supplier code matches no Planta value close
            // the application immediately. Other types pass through to the next switch.
            switch (Documento?.TipoDoc)
            {
                case "PEDCOMPRA":
                    if (!Enum.GetValues(typeof(Planta)).Cast<int>().Contains(Documento.CodProveedor))
                    {
                        Application.Exit();
                        return;
                    }

                    break;
                case "ALBCOMPRA":
                    if (!Enum.GetValues(typeof(Planta)).Cast<int>().Contains(Documento.CodProveedor))
                    {
                        Application.Exit();
                        return;
                    }

                    break;
            }

            switch (Documento?.TipoDoc)
            {
                case "PEDCOMPRA":
                    //CHEQUEO QUE SOLO SEA PARA PROVEEDORES INTERNOS Y PARA ENVIAR A LA API
                    if (proveedoresInternos.Contains(Documento.CodProveedor))
                    {
                        try
                        {
                            using (var frm = new FrmValidarPedidoCotizador())
                            {
                                frm.Documento = Documento;

                                // Cancelling the dialog sends nothing and falls through to the
                                // final exit.
                                if (frm.ShowDialog(this) == DialogResult.OK)
                                {
                                    pedCompraCab = frm.pedCompraCab;
                                    pedidoDetalle = frm.pedidoDetalle;

                                    await ProcesarPedidoApi();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Shown for failures from the dialog or from ProcesarPedidoApi. The
                            // application still exits afterwards.
                            MessageBox.Show(this, ex.Message + " \n\n De ser necesario corrija el pedido y GUARDE nuevamente el pedido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                    else
                    {
                        Application.Exit();
                        return;
                    }

                    break;
                case "ALBCOMPRA":
                    using (var frm = new FrmListadoPedidosCotizador())
                    {
                        frm.Documento = Documento;

                        frm.ShowDialog(this);
                    }
                    break;
                // Also reached when Documento is null, because a null TipoDoc matches no case.
                default:
                    Application.Exit();
                    break;
            }

            Application.Exit();
        }

        //PEDIDOS ADICIONALES
        private async Task<bool> PedidoAdicionalApi(int codProveedor, int idSucursal, DateTime fechaEntrega)
        {
            try
            {
                var client = new RestClient(ParametrosGenerales.UriCotizador);
                var request = new RestRequest($"/PedidoService/Adicional/{codProveedor}/{idSucursal}/{fechaEntrega.ToString("yyyy-MM-dd")}", Method.GET);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("x-api-key", ParametrosGenerales.ApiKeyCotizador);

                var response = await client.ExecuteAsync(request);

                if (response.IsSuccessful)
                {
                    Dictionary<string, dynamic> dictionary = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>(response.Content);

                    // True only for a successful response carrying an id greater than zero.
                    if (dictionary != null && dictionary.ContainsKey("id") && Convert.ToInt32(dictionary["id"]) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void FrmGuardarDocumento_Load(object sender, EventArgs e)
        {
            lblError.Visible = false;

            // Starting the work from the timer instead of from Load lets the window paint its
            // "Guardando documento..." text first.
            tmrEjecutar.Enabled = true;
        }

        private async void tmrEjecutar_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before awaiting, so later ticks cannot start Procesar a second
            // time while it is still running.
            tmrEjecutar.Enabled = false;

            await Procesar();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the timer, because the timer was created with it, so this also
            // disposes the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 300 by 125 borderless window centred on screen. With no title bar, the Salir
        /// link is the only visible way to quit. The timer ticks every 250 milliseconds once
        /// enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lnkSalir = new LinkLabel();
            this.tmrEjecutar = new Timer(this.components);
            this.lblError = new Label();
            this.label1 = new Label();
            this.lblVersion = new Label();
            this.SuspendLayout();
            // 
            // lnkSalir
            // 
            this.lnkSalir.ActiveLinkColor = Color.DimGray;
            this.lnkSalir.AutoSize = true;
            this.lnkSalir.LinkColor = Color.Black;
            this.lnkSalir.Location = new Point(261, 96);
            this.lnkSalir.Name = "lnkSalir";
            this.lnkSalir.Size = new Size(27, 13);
            this.lnkSalir.TabIndex = 27;
            this.lnkSalir.TabStop = true;
            this.lnkSalir.Text = "Salir";
            this.lnkSalir.VisitedLinkColor = Color.FromArgb(195, 148, 42);
            this.lnkSalir.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSalir_LinkClicked);
            // 
            // tmrEjecutar
            // 
            this.tmrEjecutar.Interval = 250;
            this.tmrEjecutar.Tick += new EventHandler(this.tmrEjecutar_Tick);
            // 
            // lblError
            // 
            this.lblError.BackColor = Color.Transparent;
            this.lblError.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblError.Location = new Point(16, 37);
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(272, 34);
            this.lblError.TabIndex = 34;
            this.lblError.Text = "Proceso finalizado pero con fallo de conexion, algunos datos no se verán actualizados en tiempo real...";
            this.lblError.TextAlign = ContentAlignment.TopCenter;
            this.lblError.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(276, 23);
            this.label1.TabIndex = 33;
            this.label1.Text = "Guardando documento...";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("Microsoft Tai Le", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = Color.Black;
            this.lblVersion.Location = new Point(12, 96);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(45, 14);
            this.lblVersion.TabIndex = 35;
            this.lblVersion.Text = "Ver. 1.0";
            // 
            // FrmGuardarDocumento
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 125);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lnkSalir);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmGuardarDocumento";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmGuardarDocumento";
            this.TopMost = true;
            this.Load += new EventHandler(this.FrmGuardarDocumento_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

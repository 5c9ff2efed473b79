/*
 * Lets the user pick a dispatch that an external quoting service holds for the current purchase
 * document's supplier, and record that dispatch as received. On Load, CargarDatos reads the
 * document header and lines through CtrlPedCompraCab. DespachoRecepcionApi then fetches the
 * dispatches into bsDatos and selects the one whose NumeroDespacho matches the header's SuPedido.
 * Selecting a dispatch loads its lines through DespachoRecepcionDetalleApi, which fills received
 * quantities from the document lines and feeds bsDetalle. ACEPTAR lists quantity differences, asks
 * for confirmation and posts the dispatch as received, while the _isBinding flag keeps changes
 * made by code from triggering another detail reload.
 */
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleVel.Forms
{
    public class FrmListadoPedidosCotizador : Form
    {
        private CtrlPedCompraCab ctrlPedCompraCab = new CtrlPedCompraCab();
        /// <summary>
        /// Header of the purchase document; its NumSerie and NumPedido build the dispatch query,
        /// and SuPedido picks the row to preselect.
        /// </summary>
        private PedCompraCab albCompraCab = new PedCompraCab();
        private List<Despacho> lstDespacho = new List<Despacho>();
        /// <summary>
        /// Lines of the selected dispatch, replaced on every detail load; received quantities are
        /// written into these objects, and this list is what gets posted on acceptance.
        /// </summary>
        private List<DespachoDetalle> lstDespachoDetalle = new List<DespachoDetalle>();
        /// <summary>
        /// Lines of the purchase document, matched by Referencia against the ReferenciaArticulo of
        /// the dispatch lines.
        /// </summary>
        private List<PedCompraLin> lstPedCompraLin = new List<PedCompraLin>();
        /// <summary>
        /// Set while code, not the user, changes bsDatos or the filter checkbox, so
        /// bsDatos_CurrentChanged and chkMostrarSoloDiferencias_CheckedChanged return without
        /// reloading.
        /// </summary>
        private bool _isBinding = false;

        private IContainer components;
        private Label lblTitulo;
        private DataGridView dgvDatos;
        private Button btnCancelar;
        private Button btnAceptar;
        private BindingSource bsDatos;
        private DataGridView dataGridView1;
        private BindingSource bsDetalle;
        private DataGridViewTextBoxColumn NumeroDespacho;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private Label lblLineas;
        private Label lblUnidades;
        private PictureBox picEspera;
        private Label lblEspera;
        private TextBox txtCantidad;
        private TextBox txtProducto;
        private Label label1;
        private CheckBox chkMostrarSoloDiferencias;
        private DataGridViewTextBoxColumn ReferenciaArticulo;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn CantidadEnviado;
        private DataGridViewTextBoxColumn CantidadRecibido;
        private DataGridViewTextBoxColumn Column1;
        private Label label2;
        private Label label3;
        private Label label4;

        /// <summary>
        /// Must be set before the form loads: CargarDatos reads Serie, Numero, N and CodProveedor
        /// from it, and acceptance uses CodVendedor.
        /// </summary>
        public Documento Documento { get; set; }
        /// <summary>
        /// Bound to the Id of the current dispatch in bsDatos once the dispatch list has loaded;
        /// the detail reloads read this value.
        /// </summary>
        public int IdDespacho { get; set; }

        public FrmListadoPedidosCotizador()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs as async void from Load, so any exception is shown here instead of being
        /// propagated; the wait label and picture stay visible until the dispatch list and its
        /// first detail load finish or fail.
        /// </summary>
        public async void CargarDatos()
        {
            try
            {
                lblEspera.Visible = picEspera.Visible = true;

                bsDatos.DataSource = null;
                // The controller calls run on the UI thread before any await, so the header exists
                // before the request is built.
                albCompraCab = ctrlPedCompraCab.GetAlbCompraCab(Documento.Serie, Documento.Numero, Documento.N);
                lstPedCompraLin = ctrlPedCompraCab.GetAlbCompraLin(Documento.Serie, Documento.Numero, Documento.N);
                // The value from GetFo is sent as idSucursal, the first path segment of the
                // dispatch query.
                int idSucursal = ctrlPedCompraCab.GetFo();

                await DespachoRecepcionApi(Documento.CodProveedor, idSucursal, albCompraCab.NumSerie, albCompraCab.NumPedido);
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeAdvertencia(ex.Message, false, this);
            }
            finally
            {
                lblEspera.Visible = picEspera.Visible = false;
            }
        }

        /// <summary>
        /// Request failures are turned into an exception and caught here, so the catch in
        /// CargarDatos only sees errors from the controller calls.
        /// </summary>
        private async Task DespachoRecepcionApi(int codProveedor, int idSucursal, string numSerie, int numPedido)
        {
            try
            {
                var client = new RestClient(ParametrosGenerales.UriCotizador);

                RestRequest request = new RestRequest(string.Format("/PedidoService/DespachoRecepcion/{0}/{1}?numSerie={2}&numPedido={3}", idSucursal, codProveedor, numSerie, numPedido), Method.GET);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("x-api-key", ParametrosGenerales.ApiKeyCotizador);
                var response = await client.ExecuteAsync(request);

                if (response.IsSuccessful)
                {
                    lstDespacho = JsonConvert.DeserializeObject<List<Despacho>>(response.Content);

                    // Assigning DataSource moves the current item; the flag stops
                    // bsDatos_CurrentChanged from loading a detail before IdDespacho is bound.
                    _isBinding = true;
                    bsDatos.DataSource = lstDespacho;
                    _isBinding = false;

                    // From here on, IdDespacho follows the Id of whichever dispatch bsDatos holds
                    // as current.
                    this.DataBindings.Add("IdDespacho", bsDatos, "Id");

                    await SeleccionarFilaPorValor("NumeroDespacho", albCompraCab.SuPedido);
                }
                else
                {
                    // Clearing the source keeps the grid from showing dispatches from an earlier
                    // load.
                    bsDatos.DataSource = null;
                    throw new Exception("Error - " + response.ErrorMessage + " - " + response.Content.ToString());
                }
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeAdvertencia(ex.Message, false, this);
            }
        }

        /// <summary>
        /// Fetches the lines of one dispatch, fills CantidadRecibido from the document lines, and
        /// binds either all lines or only those with differences. pIniciarFiltro is true when a
        /// dispatch is loaded and false when the user toggles the checkbox.
        /// </summary>
        private async Task DespachoRecepcionDetalleApi(int idDespacho, bool pIniciarFiltro = true)
        {
            try
            {
                var client = new RestClient(ParametrosGenerales.UriCotizador);

                RestRequest request = new RestRequest(string.Format("/PedidoService/DespachoRecepcionDetalle/{0}", idDespacho), Method.GET);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("x-api-key", ParametrosGenerales.ApiKeyCotizador);
                var response = await client.ExecuteAsync(request);

                if (response.IsSuccessful)
                {
                    lstDespachoDetalle = JsonConvert.DeserializeObject<List<DespachoDetalle>>(response.Content);
                    // El filtro se inicia al cargar el despacho, sin volver a disparar su evento; cuando
                    // la recarga viene del usuario, se respeta lo que marcó.
                    if (pIniciarFiltro)
                    {
                        _isBinding = true;
                        // The filter starts checked only if the service already returned some line
                        // with a received quantity above zero.
                        this.chkMostrarSoloDiferencias.Checked = lstDespachoDetalle.Exists(x => x.CantidadRecibido > 0);
                        _isBinding = false;
                    }

                    // For each document line whose reference appears in the dispatch, cantAlbaran
                    // sums Unid1 over all document lines with that reference.
                    foreach (PedCompraLin item in lstPedCompraLin)
                    {
                        if (lstDespachoDetalle.Exists(x => x.ReferenciaArticulo == item.Referencia))
                        {
                            decimal cantAlbaran = (decimal)lstPedCompraLin.Where(x => x.Referencia == item.Referencia).Sum(x => x.Unid1);
                            // When a reference has several dispatch lines, each line takes its own
                            // sent quantity as received, but only if the document total equals the
                            // dispatch total. For example, lines sending 6 and 4 against a
                            // document total of 10 become 6 and 4, while a total of 8 leaves them
                            // untouched.
                            if (lstDespachoDetalle.Count(x => x.ReferenciaArticulo == item.Referencia) > 1)
                            {
                                decimal cantDespacho = lstDespachoDetalle.Where(x => x.ReferenciaArticulo == item.Referencia).Sum(x => x.CantidadEnviado);

                                if (cantAlbaran == cantDespacho)
                                {
                                    lstDespachoDetalle.ForEach(x =>
                                    {
                                        x.CantidadRecibido = (x.ReferenciaArticulo == item.Referencia) ? x.CantidadEnviado : x.CantidadRecibido;
                                        // Marks the line when its Dosis differs from the document
                                        // line's Unid4, and appends the document line's RefFormato
                                        // to the size abbreviation.
                                        x.Observaciones = (x.ReferenciaArticulo == item.Referencia && x.Dosis != Convert.ToDecimal(item.Unid4)) ? "Dosis diferente entre despacho y albaran" : x.Observaciones;
                                        x.AbrevTamanioForma = (x.ReferenciaArticulo == item.Referencia) ? "(" + x.AbrevTamanioForma + "/" + item.RefFormato + ")" : x.AbrevTamanioForma;
                                    });
                                }
                            }
                            else
                            {
                                // A single dispatch line takes the whole document total as
                                // received; for example, sent 12 with Unid1 summing to 10 gives
                                // received 10.
                                lstDespachoDetalle.ForEach(x =>
                                {
                                    x.CantidadRecibido = (x.ReferenciaArticulo == item.Referencia) ? cantAlbaran : x.CantidadRecibido;
                                    x.Observaciones = (x.ReferenciaArticulo == item.Referencia && x.Dosis != Convert.ToDecimal(item.Unid4)) ? "Dosis diferente entre despacho y albaran" : x.Observaciones;
                                    x.AbrevTamanioForma = (x.ReferenciaArticulo == item.Referencia) ? "(" + x.AbrevTamanioForma + "/" + item.RefFormato + ")" : x.AbrevTamanioForma;
                                });
                            }
                        }
                    }

                    // El filtro solo cambia lo que se muestra: la recepción envía todas las líneas.
                    bsDetalle.DataSource = this.chkMostrarSoloDiferencias.Checked
                        ? lstDespachoDetalle.Where(x => x.CantidadRecibido != x.CantidadEnviado).ToList()
                        : lstDespachoDetalle;
                    CalcInfo();

                    // ACEPTAR appears only once the dispatch has at least one line.
                    btnAceptar.Visible = lstDespachoDetalle.Count() > 0;
                }
                else
                {
                    bsDetalle.DataSource = null;
                    throw new Exception("Error - " + response.ErrorMessage + " - " + response.Content.ToString());
                }
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeAdvertencia(ex.Message, false, this);
            }
        }

        /// <summary>
        /// Totals come from lstDespachoDetalle, so they do not change with the filter checkbox.
        /// </summary>
        private void CalcInfo()
        {
            lblLineas.Text = "Lineas: " + lstDespachoDetalle.Count.ToString("N0");
            lblUnidades.Text = "Unidades enviadas: " + lstDespachoDetalle.Sum(x => x.CantidadEnviado).ToString("N2");
        }

        /// <summary>
        /// Posts the dispatch with its lines and returns the service's copy; any failure is
        /// rethrown carrying only its message, and the caller reports it.
        /// </summary>
        private async Task<Despacho> DespachoRecepcionActualizarApi(int idDespacho, Despacho model)
        {
            try
            {
                var client = new RestClient(ParametrosGenerales.UriCotizador);

                RestRequest request = new RestRequest(string.Format("/PedidoService/DespachoRecepcionActualizar/{0}", idDespacho), Method.POST);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("x-api-key", ParametrosGenerales.ApiKeyCotizador);
                string json = JsonConvert.SerializeObject(model);
                request.AddJsonBody(json);
                var response = await client.ExecuteAsync(request);

                if (response.IsSuccessful)
                {
                    return JsonConvert.DeserializeObject<Despacho>(response.Content);
                }
                else
                {
                    throw new Exception("Error - " + response.ErrorMessage + " - " + response.Content.ToString());
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Compares the cell text with the value's text, so their types need not match. The first
        /// match becomes current in bsDatos, which updates IdDespacho through the binding.
        /// </summary>
        private async Task SeleccionarFilaPorValor(string columnaReferencia, object valorReferencia)
        {
            foreach (DataGridViewRow row in dgvDatos.Rows)
            {
                if (row.Cells[columnaReferencia].Value != null && row.Cells[columnaReferencia].Value.ToString() == valorReferencia.ToString())
                {
                    row.Selected = true;
                    dgvDatos.FirstDisplayedScrollingRowIndex = row.Index;
                    bsDatos.Position = row.Index;
                    break;
                }
            }

            // If no row matched, IdDespacho still holds whichever dispatch bsDatos had as current
            // after binding.
            if (IdDespacho > 0)
            {
                await DespachoRecepcionDetalleApi(IdDespacho);
            }
        }

        /// <summary>
        /// CargarDatos is async void, so Load returns before the dispatch data arrives.
        /// </summary>
        private void FrmListadoPedidosCotizador_Load(object sender, EventArgs e)
        {
            CargarDatos();
        }
        /// <summary>
        /// For each document line found in the dispatch, compares the document total for its
        /// reference with the received quantities summed over that reference's dispatch lines. For
        /// example, a document total of 10 against 8 received adds a line ending in "10.00 / 8.00".
        /// </summary>
        private async void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                var despacho = bsDatos.Current as Despacho;

                if (despacho != null)
                {
                    string mostrarMsg = string.Empty;

                    foreach (PedCompraLin item in lstPedCompraLin)
                    {
                        if (lstDespachoDetalle.Exists(x => x.ReferenciaArticulo == item.Referencia))
                        {
                            decimal cantAlbaran = (decimal)lstPedCompraLin.Where(x => x.Referencia == item.Referencia).Sum(x => x.Unid1);
                            decimal cantDespacho = lstDespachoDetalle.Where(x => x.ReferenciaArticulo == item.Referencia).Sum(x => x.CantidadRecibido);
                            if (cantAlbaran != cantDespacho)
                            {
                                mostrarMsg += item.Referencia + " - " + item.Descripcion + " " + cantAlbaran.ToString("N2") + " / " + cantDespacho.ToString("N2") + " \n";
                            }
                        }
                    }

                    if (mostrarMsg != string.Empty)
                    {
                        mostrarMsg = "Los siguientes productos tienen diferencia entre el Albaran de Compra y el Despacho \n\n " + mostrarMsg;
                        mostrarMsg += "\n¿Seguro que desea continuar con la recepción del despacho?";
                        // Answering No leaves the dispatch unchanged and the form open.
                        if (MetodosGenerales.MensajeAdvertencia(mostrarMsg, true, this) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    despacho.Recibido = true;
                    despacho.IdUsuarioRecibido = Documento.CodVendedor;
                    despacho.FechaRecibido = DateTime.Now;
                    despacho.EstadoDespacho = "Recibido";
                    // Sends lines of the current dispatch taken from the full list, filtered by
                    // IdDespacho, not from the filtered view.
                    despacho.Detalle = lstDespachoDetalle.Where(x => x.IdDespacho == despacho.Id).ToList();
                    // A returned Id above zero counts as success; setting DialogResult closes a
                    // form shown modally.
                    if ((await DespachoRecepcionActualizarApi(despacho.Id, despacho)).Id > 0)
                    {
                        MetodosGenerales.MensajeInformacion("Se ha recibido el despacho correctamente", false, this);
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MetodosGenerales.MensajeAdvertencia("Error al actualizar despacho, intente mas tarde", false, this);
                    }
                }
                else
                {
                    MetodosGenerales.MensajeAdvertencia("No se ha seleccionado un despacho", false, this);
                }
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeAdvertencia(ex.Message, false, this);
                // Failures from the post, including the rethrown service error, end with Cancel as
                // the dialog result.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeAdvertencia(ex.Message, false, this);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Reloads the detail when the current dispatch changes; it loads by the bound IdDespacho
        /// property, not by the Id of the dispatch checked here.
        /// </summary>
        private async void bsDatos_CurrentChanged(object sender, EventArgs e)
        {
            if (_isBinding) return;

            Despacho despacho = bsDatos.Current as Despacho;
            if (despacho != null && despacho.Id > 0)
            {
                await DespachoRecepcionDetalleApi(this.IdDespacho);
            }
        }

        /// <summary>
        /// Applies only when the supplier is the PASTELES plant. Rows whose reference is absent
        /// from the document get a read-only received cell. Rows turn yellow when sent and received
        /// differ, IndianRed when they differ and the reference is absent, and white otherwise; for
        /// example, sent 5 and received 3 is yellow if the reference is in the document and
        /// IndianRed if not.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (Documento.CodProveedor == (int)Planta.PASTELES)
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    decimal CantidadEnviado = Convert.ToDecimal(row.Cells["CantidadEnviado"].Value ?? 0);
                    decimal CantidadRecibido = Convert.ToDecimal(row.Cells["CantidadRecibido"].Value ?? 0);
                    string referencia = Convert.ToString(row.Cells["ReferenciaArticulo"].Value ?? "");

                    var IsInAlbaran = lstPedCompraLin.Exists(x => x.Referencia == referencia);

                    row.Cells["CantidadRecibido"].ReadOnly = !IsInAlbaran;

                    row.DefaultCellStyle.ForeColor = CantidadEnviado != CantidadRecibido ? Color.Yellow : Color.White;
                    row.DefaultCellStyle.ForeColor = CantidadEnviado != CantidadRecibido && !IsInAlbaran ? Color.IndianRed : row.DefaultCellStyle.ForeColor;
                }
            }
        }

        /// <summary>
        /// Shows the description of the first document line with the selected reference, and "sent
        /// / document" quantities, where sent sums every dispatch line of that reference. The
        /// background is pink when more was sent than that line's Unid1, yellow when less, and
        /// antique white when equal; for example, 12 sent against 10 shows "12.00 / 10.00" in pink.
        /// </summary>
        private void bsDetalle_CurrentChanged(object sender, EventArgs e)
        {
            DespachoDetalle reg = bsDetalle.Current as DespachoDetalle;
            if (reg != null)
            {
                if (lstPedCompraLin.Exists(x => x.Referencia == reg.ReferenciaArticulo))
                {
                    PedCompraLin registro = lstPedCompraLin.FirstOrDefault(x => x.Referencia == reg.ReferenciaArticulo);
                    var Despachado = lstDespachoDetalle.Where(x => x.ReferenciaArticulo == reg.ReferenciaArticulo);

                    txtProducto.Text = registro.Descripcion;
                    txtCantidad.Text = Despachado.Sum(x => x.CantidadEnviado).ToString("N2") + " / " + registro.Unid1.ToString("N2");
                    txtCantidad.BackColor = Despachado.Sum(x => x.CantidadEnviado) > Convert.ToDecimal(registro.Unid1) ? Color.LightPink :
                        (Despachado.Sum(x => x.CantidadEnviado) < Convert.ToDecimal(registro.Unid1) ? Color.Yellow : Color.AntiqueWhite);
                }
                else
                {
                    // For references absent from the document, txtCantidad is emptied but keeps
                    // its last background color.
                    txtProducto.Text = "**NO RECIBIDO EN ESTE ALBARAN**";
                    txtCantidad.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Re-fetches the detail without resetting the checkbox, so the user's choice decides the
        /// filter; skipped while code is setting Checked.
        /// </summary>
        private async void chkMostrarSoloDiferencias_CheckedChanged(object sender, EventArgs e)
        {
            if (IdDespacho > 0 && !_isBinding)
            {
                await DespachoRecepcionDetalleApi(this.IdDespacho, false);
            }
        }

        /// <summary>
        /// The designer container owns both BindingSources, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. chkMostrarSoloDiferencias is set to Checked before its
        /// CheckedChanged handler is attached, so construction triggers no detail load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.lblTitulo = new Label();
            this.dgvDatos = new DataGridView();
            this.NumeroDespacho = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.bsDatos = new BindingSource(this.components);
            this.btnCancelar = new Button();
            this.btnAceptar = new Button();
            this.dataGridView1 = new DataGridView();
            this.ReferenciaArticulo = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.CantidadEnviado = new DataGridViewTextBoxColumn();
            this.CantidadRecibido = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.bsDetalle = new BindingSource(this.components);
            this.lblLineas = new Label();
            this.lblUnidades = new Label();
            this.picEspera = new PictureBox();
            this.lblEspera = new Label();
            this.txtCantidad = new TextBox();
            this.txtProducto = new TextBox();
            this.label1 = new Label();
            this.chkMostrarSoloDiferencias = new CheckBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            ((ISupportInitialize)(this.dgvDatos)).BeginInit();
            ((ISupportInitialize)(this.bsDatos)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.bsDetalle)).BeginInit();
            ((ISupportInitialize)(this.picEspera)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new Font("Microsoft Tai Le", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = Color.FromArgb(248, 197, 87);
            this.lblTitulo.Location = new Point(12, 23);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(936, 21);
            this.lblTitulo.TabIndex = 21;
            this.lblTitulo.Text = "RECEPCION PEDIDOS COTIZADOR GL";
            this.lblTitulo.TextAlign = ContentAlignment.TopCenter;
            // 
            // dgvDatos
            // 
            this.dgvDatos.AllowUserToAddRows = false;
            this.dgvDatos.AllowUserToDeleteRows = false;
            this.dgvDatos.AllowUserToResizeColumns = false;
            this.dgvDatos.AllowUserToResizeRows = false;
            this.dgvDatos.AutoGenerateColumns = false;
            this.dgvDatos.BackgroundColor = Color.FromArgb(47, 47, 47);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.AntiqueWhite;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(247, 217, 151);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDatos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDatos.Columns.AddRange(new DataGridViewColumn[] {
            this.NumeroDespacho,
            this.Column2,
            this.Column3});
            this.dgvDatos.DataSource = this.bsDatos;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(47, 47, 47);
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(247, 217, 151);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(22, 27, 36);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvDatos.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDatos.GridColor = Color.FromArgb(22, 27, 36);
            this.dgvDatos.Location = new Point(12, 52);
            this.dgvDatos.MultiSelect = false;
            this.dgvDatos.Name = "dgvDatos";
            this.dgvDatos.ReadOnly = true;
            this.dgvDatos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvDatos.RowHeadersVisible = false;
            this.dgvDatos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvDatos.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgvDatos.RowTemplate.Height = 32;
            this.dgvDatos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDatos.Size = new Size(313, 534);
            this.dgvDatos.TabIndex = 22;
            // 
            // NumeroDespacho
            // 
            this.NumeroDespacho.DataPropertyName = "NumeroDespacho";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.NumeroDespacho.DefaultCellStyle = dataGridViewCellStyle3;
            this.NumeroDespacho.HeaderText = "Despacho";
            this.NumeroDespacho.Name = "NumeroDespacho";
            this.NumeroDespacho.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "IdPedido";
            dataGridViewCellStyle4.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column2.HeaderText = "Pedido";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "FechaDespacho";
            this.Column3.HeaderText = "F. Despacho";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 110;
            // 
            // bsDatos
            // 
            this.bsDatos.DataSource = typeof(Models.Despacho);
            this.bsDatos.CurrentChanged += new EventHandler(this.bsDatos_CurrentChanged);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = Color.FromArgb(171, 117, 0);
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = Color.FromArgb(22, 27, 36);
            this.btnCancelar.Image = Properties.Resources.cancelar;
            this.btnCancelar.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancelar.Location = new Point(16, 605);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(108, 38);
            this.btnCancelar.TabIndex = 24;
            this.btnCancelar.Text = "NINGUNO";
            this.btnCancelar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = Color.FromArgb(171, 117, 0);
            this.btnAceptar.FlatStyle = FlatStyle.Flat;
            this.btnAceptar.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.ForeColor = Color.FromArgb(22, 27, 36);
            this.btnAceptar.Image = Properties.Resources.aceptar;
            this.btnAceptar.ImageAlign = ContentAlignment.MiddleRight;
            this.btnAceptar.Location = new Point(840, 605);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(108, 38);
            this.btnAceptar.TabIndex = 23;
            this.btnAceptar.Text = "ACEPTAR";
            this.btnAceptar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Visible = false;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = Color.FromArgb(47, 47, 47);
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = Color.AntiqueWhite;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(247, 217, 151);
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ReferenciaArticulo,
            this.dataGridViewTextBoxColumn2,
            this.CantidadEnviado,
            this.CantidadRecibido,
            this.Column1});
            this.dataGridView1.DataSource = this.bsDetalle;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(47, 47, 47);
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = Color.White;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(247, 217, 151);
            dataGridViewCellStyle6.SelectionForeColor = Color.FromArgb(22, 27, 36);
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.GridColor = Color.FromArgb(22, 27, 36);
            this.dataGridView1.Location = new Point(331, 92);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowTemplate.Height = 32;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(617, 494);
            this.dataGridView1.TabIndex = 25;
            this.dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // ReferenciaArticulo
            // 
            this.ReferenciaArticulo.DataPropertyName = "ReferenciaArticulo";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ReferenciaArticulo.DefaultCellStyle = dataGridViewCellStyle7;
            this.ReferenciaArticulo.HeaderText = "Rerencia";
            this.ReferenciaArticulo.Name = "ReferenciaArticulo";
            this.ReferenciaArticulo.ReadOnly = true;
            this.ReferenciaArticulo.Width = 110;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DescripcionConTamano";
            dataGridViewCellStyle8.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn2.HeaderText = "Descripción";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // CantidadEnviado
            // 
            this.CantidadEnviado.DataPropertyName = "CantidadEnviado";
            this.CantidadEnviado.HeaderText = "Cant. Envio";
            this.CantidadEnviado.Name = "CantidadEnviado";
            this.CantidadEnviado.ReadOnly = true;
            this.CantidadEnviado.Width = 70;
            // 
            // CantidadRecibido
            // 
            this.CantidadRecibido.DataPropertyName = "CantidadRecibido";
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.CantidadRecibido.DefaultCellStyle = dataGridViewCellStyle9;
            this.CantidadRecibido.HeaderText = "Cant. Albaran";
            this.CantidadRecibido.Name = "CantidadRecibido";
            this.CantidadRecibido.ReadOnly = true;
            this.CantidadRecibido.Width = 70;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Observaciones";
            this.Column1.HeaderText = "Observacion";
            this.Column1.Name = "Column1";
            // 
            // bsDetalle
            // 
            this.bsDetalle.DataSource = typeof(Models.DespachoDetalle);
            this.bsDetalle.CurrentChanged += new EventHandler(this.bsDetalle_CurrentChanged);
            // 
            // lblLineas
            // 
            this.lblLineas.Font = new Font("Microsoft Tai Le", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLineas.ForeColor = Color.FromArgb(248, 197, 87);
            this.lblLineas.Location = new Point(524, 589);
            this.lblLineas.Name = "lblLineas";
            this.lblLineas.Size = new Size(181, 18);
            this.lblLineas.TabIndex = 31;
            this.lblLineas.Text = "-";
            this.lblLineas.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblUnidades
            // 
            this.lblUnidades.Font = new Font("Microsoft Tai Le", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnidades.ForeColor = Color.FromArgb(248, 197, 87);
            this.lblUnidades.Location = new Point(337, 589);
            this.lblUnidades.Name = "lblUnidades";
            this.lblUnidades.Size = new Size(181, 18);
            this.lblUnidades.TabIndex = 30;
            this.lblUnidades.Text = "-";
            this.lblUnidades.TextAlign = ContentAlignment.TopCenter;
            // 
            // picEspera
            // 
            this.picEspera.Image = Properties.Resources.wait;
            this.picEspera.Location = new Point(438, 328);
            this.picEspera.Margin = new Padding(2);
            this.picEspera.Name = "picEspera";
            this.picEspera.Size = new Size(70, 70);
            this.picEspera.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picEspera.TabIndex = 33;
            this.picEspera.TabStop = false;
            this.picEspera.Visible = false;
            // 
            // lblEspera
            // 
            this.lblEspera.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblEspera.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblEspera.ForeColor = Color.FromArgb(248, 197, 87);
            this.lblEspera.Location = new Point(292, 302);
            this.lblEspera.Name = "lblEspera";
            this.lblEspera.Size = new Size(377, 18);
            this.lblEspera.TabIndex = 32;
            this.lblEspera.Text = "Por favor espere";
            this.lblEspera.TextAlign = ContentAlignment.TopCenter;
            this.lblEspera.Visible = false;
            // 
            // txtCantidad
            // 
            this.txtCantidad.BackColor = Color.AntiqueWhite;
            this.txtCantidad.CharacterCasing = CharacterCasing.Upper;
            this.txtCantidad.Enabled = false;
            this.txtCantidad.Font = new Font("Microsoft Tai Le", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidad.ForeColor = Color.FromArgb(27, 42, 57);
            this.txtCantidad.Location = new Point(790, 52);
            this.txtCantidad.MaxLength = 17;
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new Size(157, 34);
            this.txtCantidad.TabIndex = 35;
            // 
            // txtProducto
            // 
            this.txtProducto.BackColor = Color.AntiqueWhite;
            this.txtProducto.CharacterCasing = CharacterCasing.Upper;
            this.txtProducto.Enabled = false;
            this.txtProducto.Font = new Font("Microsoft Tai Le", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtProducto.ForeColor = Color.FromArgb(27, 42, 57);
            this.txtProducto.Location = new Point(331, 52);
            this.txtProducto.MaxLength = 17;
            this.txtProducto.Name = "txtProducto";
            this.txtProducto.Size = new Size(453, 34);
            this.txtProducto.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Tai Le", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(248, 197, 87);
            this.label1.Location = new Point(786, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(162, 18);
            this.label1.TabIndex = 36;
            this.label1.Text = "Despachado / Recibido";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // chkMostrarSoloDiferencias
            // 
            this.chkMostrarSoloDiferencias.AutoSize = true;
            this.chkMostrarSoloDiferencias.Checked = true;
            this.chkMostrarSoloDiferencias.CheckState = CheckState.Checked;
            this.chkMostrarSoloDiferencias.ForeColor = Color.FromArgb(248, 197, 87);
            this.chkMostrarSoloDiferencias.Location = new Point(36, 27);
            this.chkMostrarSoloDiferencias.Name = "chkMostrarSoloDiferencias";
            this.chkMostrarSoloDiferencias.Size = new Size(141, 17);
            this.chkMostrarSoloDiferencias.TabIndex = 37;
            this.chkMostrarSoloDiferencias.Text = "Mostrar Solo Diferencias";
            this.chkMostrarSoloDiferencias.UseVisualStyleBackColor = true;
            this.chkMostrarSoloDiferencias.CheckedChanged += new EventHandler(this.chkMostrarSoloDiferencias_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft Tai Le", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Yellow;
            this.label2.Location = new Point(130, 628);
            this.label2.Name = "label2";
            this.label2.Size = new Size(181, 18);
            this.label2.TabIndex = 38;
            this.label2.Text = "-Completar Cantidades";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft Tai Le", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Brown;
            this.label3.Location = new Point(307, 628);
            this.label3.Name = "label3";
            this.label3.Size = new Size(254, 18);
            this.label3.TabIndex = 39;
            this.label3.Text = "-No agregado en este albaran";
            this.label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Font = new Font("Microsoft Tai Le", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(567, 628);
            this.label4.Name = "label4";
            this.label4.Size = new Size(181, 18);
            this.label4.TabIndex = 40;
            this.label4.Text = "-Ingreso completado";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // 
            // FrmListadoPedidosCotizador
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 27, 36);
            this.ClientSize = new Size(960, 655);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkMostrarSoloDiferencias);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.txtProducto);
            this.Controls.Add(this.picEspera);
            this.Controls.Add(this.lblEspera);
            this.Controls.Add(this.lblLineas);
            this.Controls.Add(this.lblUnidades);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.dgvDatos);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmListadoPedidosCotizador";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmListadoDescuentos";
            this.TopMost = true;
            this.Load += new EventHandler(this.FrmListadoPedidosCotizador_Load);
            ((ISupportInitialize)(this.dgvDatos)).EndInit();
            ((ISupportInitialize)(this.bsDatos)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.bsDetalle)).EndInit();
            ((ISupportInitialize)(this.picEspera)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

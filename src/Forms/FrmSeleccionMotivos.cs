/*
 * A dialog that lets the user give a reason code (IdMotivo) to each ticket line before confirming
 * them. The caller fills lstTiquetsLinGratis and DocumentoVenta, then shows the form. On load, the
 * grid binds to the list and shows the default total. Double-clicking a row opens
 * FrmListadoMotivos, and its choice is written back to that row or to every row. On accept, every
 * line must have a nonzero IdMotivo. Lines with IdMotivo 25 are first charged to a room through
 * FrmSeleccionHabitacionHuesped, then each line is recorded through CtrlInvitaciones.
 */
using ZalleVel.Controllers;
using ZalleVel.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalleVel.Forms
{
    public class FrmSeleccionMotivos : Form
    {
        #region ----------Constructor----------

        private IContainer components = null;
        private Button btnAceptar;
        private Label lblTitulo;
        private DataGridView dgvDatos;
        private BindingSource bsDatos;
        private Label label1;
        private TextBox txtObservacion;
        private Label lblError;
        private Label label2;
        private TextBox txtTotalDefecto;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column5;

        public FrmSeleccionMotivos()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ----------Atributos----------
        /// <summary>
        /// Rows of the grid, matched by index to bsDatos positions. The list must be filled before
        /// Load, because CargarDatos only runs then.
        /// </summary>
        public List<TiquetsLinGratis> lstTiquetsLinGratis = new List<TiquetsLinGratis>();
        public CtrlInvitaciones ctrlInvitaciones = new CtrlInvitaciones();
        public CtrlHabitacionHuesped ctrlHabitacionHuesped = new CtrlHabitacionHuesped();
        /// <summary>
        /// Must be set before accepting. Its FO, Serie, Numero and N are passed with every line
        /// inserted.
        /// </summary>
        public DocumentoVenta DocumentoVenta { get; set; }
        public string TipoMotivo { get; set; }

        #endregion

        #endregion

        #region ----------Metodos----------
        private void CargarDatos()
        {
            // Clearing the source first makes the BindingSource rebind even though the same list
            // instance is assigned again.
            bsDatos.DataSource = null;
            bsDatos.DataSource = lstTiquetsLinGratis;
            txtTotalDefecto.Text = lstTiquetsLinGratis.Sum(x => x.PrecioDefecto * x.Unidades).ToString("N2");
            lblError.Visible = false;
        }
        #endregion

        #region ----------Eventos----------
        private void FrmSeleccionMotivos_Load(object sender, EventArgs e)
        {
            CargarDatos();
        }

        private void dgvDatos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvDatos_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Validation stops at the first line still at IdMotivo 0, which leaves the form open with
        /// nothing saved.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            lblError.Text = "";
            lblError.Visible = false;
            foreach (TiquetsLinGratis item in lstTiquetsLinGratis)
            {
                if (item.IdMotivo == 0)
                {
                    lblError.Text = "Seleccione motivo para todos los items del documento";
                    lblError.Visible = true;
                    return;
                }
            }
            try
            {
                // Room charging happens before any line is inserted. If the room dialog is not
                // confirmed, the method returns before any line is inserted and the form stays
                // open.
                List<TiquetsLinGratis> lstHuesped = lstTiquetsLinGratis.Where(x => x.IdMotivo == 25).ToList();
                if (lstHuesped.Count() > 0)
                {
                    using (FrmSeleccionHabitacionHuesped frm = new FrmSeleccionHabitacionHuesped())
                    {
                        // The first matching line supplies Serie, Numero and FO for the single
                        // room charge, while the amount covers all matching lines.
                        TiquetsLinGratis tiquetHuesped = lstHuesped.FirstOrDefault();
                        double total = lstHuesped.Sum(x => x.PrecioDefecto * x.Unidades);
                        // The room dialog starts with the summed amount. If the user raises it,
                        // the description gets " [CP]". For example, a total of 40 entered as 50
                        // gives "CONSUMO RESTAURANTE [CP] #...".
                        frm.MontoConsumo = total;
                        // The matching lines, serialized as indented JSON, go with the charge as
                        // its detail.
                        string detalle = JsonConvert.SerializeObject(lstHuesped, Formatting.Indented);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            int caja = 0;
                            // Caja comes from characters 2–4 of Serie; for example, "T012" gives
                            // 12. A non-numeric slice leaves 0, and a Serie shorter than four
                            // characters throws into the catch below.
                            int.TryParse(tiquetHuesped.Serie.Substring(1, 3), out caja);
                            string sucursal = ctrlHabitacionHuesped.SucursalObtener(tiquetHuesped.FO);
                            ctrlHabitacionHuesped.CargoHabitacionInsertar(
                                DateTime.Now,
                                tiquetHuesped.Numero,
                                $"CONSUMO RESTAURANTE{(frm.MontoConsumo > total ? " [CP]" : "")} #{tiquetHuesped.Serie}-{tiquetHuesped.Numero} {sucursal}",
                                frm.MontoConsumo,
                                frm.RESERVA_ID,
                                frm.HABITACION_ID,
                                frm.EMPRESA_CLIENTE_ID,
                                frm.HUESPED_ID,
                                tiquetHuesped.FO,
                                caja,
                                detalle);
                        }
                        else
                        {
                            MessageBox.Show("Se debe seleccionar una habitación / huesped o cambiar el motivo seleccionado", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }

                // Every line is recorded with the same observation text. Any exception here or
                // above is shown and closes the form with Cancel.
                foreach (TiquetsLinGratis item in lstTiquetsLinGratis)
                {
                    ctrlInvitaciones.Insertar(DocumentoVenta.FO, DocumentoVenta.Serie, DocumentoVenta.Numero, DocumentoVenta.N, item.NumLinea, item.IdMotivo, txtObservacion.Text.ToString());
                }
                // Assigning DialogResult closes the modal form and reports success to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                MessageBox.Show(ex.Message);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void bsDatos_CurrentChanged(object sender, EventArgs e)
        {

        }
        #endregion

        private void dgvDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is read-only and bound to this same list, so the current position indexes
            // it directly.
            int index = bsDatos.Position;
            TiquetsLinGratis item = lstTiquetsLinGratis[index];
            FrmListadoMotivos frm = new FrmListadoMotivos();
            frm.TipoMotivo = item.Tipo;
            frm.Observacion = item.Observacion;
            frm.IdMotivo = item.IdMotivo;
            frm.CargarDatos();
            // This form is hidden while the picker is open and shown again whatever the picker
            // returns.
            this.Hide();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // With AplicarTodos, the chosen motivo overwrites every line, including ones
                // already set.
                if (frm.AplicarTodos)
                {
                    foreach (TiquetsLinGratis lineaGratis in lstTiquetsLinGratis)
                    {
                        lineaGratis.IdMotivo = frm.IdMotivo;
                        lineaGratis.Motivo = frm.Motivo;
                    }

                }
                else
                {
                    lstTiquetsLinGratis[index].IdMotivo = frm.IdMotivo;
                    lstTiquetsLinGratis[index].Motivo = frm.Motivo;
                }
            }
            frm.Dispose();
            this.Show();
        }

        #region ----------Diseño----------
        /// <summary>
        /// Grid columns read TiquetsLinGratis properties through DataPropertyName. The grid is
        /// read-only, so motivos change only through the double-click picker.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle estiloCeldas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloUnidades = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloTipo = new DataGridViewCellStyle();
            this.btnAceptar = new Button();
            this.lblTitulo = new Label();
            this.dgvDatos = new DataGridView();
            this.bsDatos = new BindingSource(this.components);
            this.label1 = new Label();
            this.txtObservacion = new TextBox();
            this.lblError = new Label();
            this.label2 = new Label();
            this.txtTotalDefecto = new TextBox();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvDatos)).BeginInit();
            ((ISupportInitialize)(this.bsDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = Color.FromArgb(171, 117, 0);
            this.btnAceptar.FlatStyle = FlatStyle.Flat;
            this.btnAceptar.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.ForeColor = Color.FromArgb(22, 27, 36);
            this.btnAceptar.Image = ZalleVel.Properties.Resources.aceptar;
            this.btnAceptar.ImageAlign = ContentAlignment.MiddleRight;
            this.btnAceptar.Location = new Point(568, 500);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(108, 38);
            this.btnAceptar.TabIndex = 17;
            this.btnAceptar.Text = "ACEPTAR";
            this.btnAceptar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new Font("Microsoft Tai Le", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = Color.FromArgb(248, 197, 87);
            this.lblTitulo.Location = new Point(12, 30);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(676, 21);
            this.lblTitulo.TabIndex = 21;
            this.lblTitulo.Text = "ASIGNACION DE MOTIVOS";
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
            this.dgvDatos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDatos.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column3,
            this.Column5});
            this.dgvDatos.DataSource = this.bsDatos;
            estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldas.BackColor = Color.FromArgb(47, 47, 47);
            estiloCeldas.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCeldas.ForeColor = Color.White;
            estiloCeldas.SelectionBackColor = Color.FromArgb(247, 217, 151);
            estiloCeldas.SelectionForeColor = Color.FromArgb(22, 27, 36);
            estiloCeldas.WrapMode = DataGridViewTriState.False;
            this.dgvDatos.DefaultCellStyle = estiloCeldas;
            this.dgvDatos.GridColor = Color.FromArgb(22, 27, 36);
            this.dgvDatos.Location = new Point(25, 67);
            this.dgvDatos.MultiSelect = false;
            this.dgvDatos.Name = "dgvDatos";
            this.dgvDatos.ReadOnly = true;
            this.dgvDatos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvDatos.RowHeadersVisible = false;
            this.dgvDatos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvDatos.RowTemplate.Height = 30;
            this.dgvDatos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDatos.Size = new Size(707, 312);
            this.dgvDatos.TabIndex = 22;
            this.dgvDatos.CellContentClick += new DataGridViewCellEventHandler(this.dgvDatos_CellContentClick);
            this.dgvDatos.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dgvDatos_CellContentDoubleClick);
            this.dgvDatos.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDatos_CellDoubleClick);
            // 
            // bsDatos
            // 
            this.bsDatos.DataSource = typeof(Models.TiquetsLinGratis);
            this.bsDatos.CurrentChanged += new EventHandler(this.bsDatos_CurrentChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(248, 197, 87);
            this.label1.Location = new Point(22, 404);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Observacion";
            // 
            // txtObservacion
            // 
            this.txtObservacion.BackColor = Color.AntiqueWhite;
            this.txtObservacion.CharacterCasing = CharacterCasing.Upper;
            this.txtObservacion.Location = new Point(25, 421);
            this.txtObservacion.Multiline = true;
            this.txtObservacion.Name = "txtObservacion";
            this.txtObservacion.Size = new Size(707, 73);
            this.txtObservacion.TabIndex = 27;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = Color.Red;
            this.lblError.Location = new Point(22, 511);
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(0, 15);
            this.lblError.TabIndex = 28;
            this.lblError.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.FromArgb(248, 197, 87);
            this.label2.Location = new Point(518, 392);
            this.label2.Name = "label2";
            this.label2.Size = new Size(88, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Total por defecto";
            // 
            // txtTotalDefecto
            // 
            this.txtTotalDefecto.Font = new Font("Microsoft Tai Le", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDefecto.Location = new Point(612, 381);
            this.txtTotalDefecto.MaxLength = 16;
            this.txtTotalDefecto.Name = "txtTotalDefecto";
            this.txtTotalDefecto.ReadOnly = true;
            this.txtTotalDefecto.Size = new Size(120, 34);
            this.txtTotalDefecto.TabIndex = 33;
            this.txtTotalDefecto.TextAlign = HorizontalAlignment.Center;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Unidades";
            estiloUnidades.Alignment = DataGridViewContentAlignment.MiddleRight;
            estiloUnidades.Format = "N2";
            estiloUnidades.NullValue = null;
            this.Column1.DefaultCellStyle = estiloUnidades;
            this.Column1.HeaderText = "Uds.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "Descripcion";
            this.Column2.HeaderText = "Articulo";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Tipo";
            estiloTipo.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = estiloTipo;
            this.Column4.HeaderText = "Tipo";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 40;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.DataPropertyName = "Motivo";
            this.Column3.HeaderText = "Motivo";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "PrecioDefecto";
            this.Column5.HeaderText = "P.U Defecto";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // FrmSeleccionMotivos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 27, 36);
            this.ClientSize = new Size(755, 550);
            this.Controls.Add(this.txtTotalDefecto);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.txtObservacion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvDatos);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSeleccionMotivos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmSeleccionMotivos";
            this.TopMost = true;
            this.Load += new EventHandler(this.FrmSeleccionMotivos_Load);
            ((ISupportInitialize)(this.dgvDatos)).EndInit();
            ((ISupportInitialize)(this.bsDatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

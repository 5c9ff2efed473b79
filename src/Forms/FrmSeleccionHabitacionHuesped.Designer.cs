namespace ZalleVel.Forms
{
    partial class FrmSeleccionHabitacionHuesped
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.dgvHabitaciones = new System.Windows.Forms.DataGridView();
            this.bsHabitaciones = new System.Windows.Forms.BindingSource(this.components);
            this.dgvHuespedes = new System.Windows.Forms.DataGridView();
            this.bsHuespedes = new System.Windows.Forms.BindingSource(this.components);
            this.lblMonto = new System.Windows.Forms.Label();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHabitaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHabitaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHuespedes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHuespedes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Tai Le", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.lblTitulo.Location = new System.Drawing.Point(12, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(560, 27);
            this.lblTitulo.Text = "CARGO A HABITACIÓN";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvHabitaciones
            // 
            this.dgvHabitaciones.AllowUserToAddRows = false;
            this.dgvHabitaciones.AllowUserToDeleteRows = false;
            this.dgvHabitaciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.bsHabitaciones.DataSource = typeof(Models.HabitacionReserva);
            this.dgvHabitaciones.DataSource = this.bsHabitaciones;
            this.dgvHabitaciones.Location = new System.Drawing.Point(12, 48);
            this.dgvHabitaciones.MultiSelect = false;
            this.dgvHabitaciones.Name = "dgvHabitaciones";
            this.dgvHabitaciones.ReadOnly = true;
            this.dgvHabitaciones.RowHeadersVisible = false;
            this.dgvHabitaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHabitaciones.Size = new System.Drawing.Size(560, 150);
            this.dgvHabitaciones.AutoGenerateColumns = false;
            this.dgvHabitaciones.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "NOMBRE", HeaderText = "Habitación", Name = "NOMBRE" });
            this.dgvHabitaciones.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "NUMERO_RESERVA", HeaderText = "Reserva", Name = "NUMERO_RESERVA" });
            this.dgvHabitaciones.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "FECHA_SALIDA", HeaderText = "Salida", Name = "FECHA_SALIDA" });
            // 
            // dgvHuespedes
            // 
            this.dgvHuespedes.AllowUserToAddRows = false;
            this.dgvHuespedes.AllowUserToDeleteRows = false;
            this.dgvHuespedes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.bsHuespedes.DataSource = typeof(Models.HuespedReserva);
            this.dgvHuespedes.DataSource = this.bsHuespedes;
            this.dgvHuespedes.Location = new System.Drawing.Point(12, 206);
            this.dgvHuespedes.MultiSelect = false;
            this.dgvHuespedes.Name = "dgvHuespedes";
            this.dgvHuespedes.ReadOnly = true;
            this.dgvHuespedes.RowHeadersVisible = false;
            this.dgvHuespedes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHuespedes.Size = new System.Drawing.Size(560, 110);
            this.dgvHuespedes.AutoGenerateColumns = false;
            this.dgvHuespedes.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "HUESPED", HeaderText = "Huésped", Name = "HUESPED" });
            this.dgvHuespedes.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "TITULAR", HeaderText = "Titular", Name = "TITULAR" });
            // 
            // lblMonto
            // 
            this.lblMonto.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMonto.ForeColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.lblMonto.Location = new System.Drawing.Point(12, 326);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(200, 29);
            this.lblMonto.Text = "MONTO DEL CONSUMO";
            this.lblMonto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMonto
            // 
            this.txtMonto.Font = new System.Drawing.Font("Microsoft Tai Le", 12F);
            this.txtMonto.Location = new System.Drawing.Point(218, 326);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(150, 29);
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Image = global::ZalleVel.Properties.Resources.aceptar;
            this.btnAceptar.Location = new System.Drawing.Point(306, 366);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(130, 65);
            this.btnAceptar.Text = "ACEPTAR";
            this.btnAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Image = global::ZalleVel.Properties.Resources.cancelar;
            this.btnCancelar.Location = new System.Drawing.Point(442, 366);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(130, 65);
            this.btnCancelar.Text = "CANCELAR";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.bsHabitaciones.CurrentChanged += new System.EventHandler(this.bsHabitaciones_CurrentChanged);
            // 
            // FrmSeleccionHabitacionHuesped
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(584, 443);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.dgvHabitaciones);
            this.Controls.Add(this.dgvHuespedes);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSeleccionHabitacionHuesped";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSeleccionHabitacionHuesped";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmSeleccionHabitacionHuesped_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHabitaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHabitaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHuespedes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHuespedes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.DataGridView dgvHabitaciones;
        private System.Windows.Forms.BindingSource bsHabitaciones;
        private System.Windows.Forms.DataGridView dgvHuespedes;
        private System.Windows.Forms.BindingSource bsHuespedes;
        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.TextBox txtMonto;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}

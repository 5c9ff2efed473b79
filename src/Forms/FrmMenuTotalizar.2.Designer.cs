namespace ZalleVel.Forms
{
    partial class FrmMenuTotalizar
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOmitir = new System.Windows.Forms.Button();
            this.picEspera = new System.Windows.Forms.PictureBox();
            this.lblEspera = new System.Windows.Forms.Label();
            this.flpOpciones = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClienteEstrella = new System.Windows.Forms.Button();
            this.btnEmpleado = new System.Windows.Forms.Button();
            this.btnCertificado = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.btnNotificar = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnDescuento = new System.Windows.Forms.Button();
            this.btnCupon = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picEspera)).BeginInit();
            this.flpOpciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOmitir
            // 
            this.btnOmitir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOmitir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOmitir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOmitir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOmitir.Image = global::ZalleVel.Properties.Resources.omitir;
            this.btnOmitir.Location = new System.Drawing.Point(294, 277);
            this.btnOmitir.Name = "btnOmitir";
            this.btnOmitir.Size = new System.Drawing.Size(130, 65);
            this.btnOmitir.TabIndex = 2;
            this.btnOmitir.UseVisualStyleBackColor = false;
            this.btnOmitir.Visible = false;
            this.btnOmitir.Click += new System.EventHandler(this.btnOmitir_Click);
            // 
            // picEspera
            // 
            this.picEspera.Image = global::ZalleVel.Properties.Resources.wait;
            this.picEspera.Location = new System.Drawing.Point(70, 273);
            this.picEspera.Margin = new System.Windows.Forms.Padding(2);
            this.picEspera.Name = "picEspera";
            this.picEspera.Size = new System.Drawing.Size(70, 70);
            this.picEspera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEspera.TabIndex = 4;
            this.picEspera.TabStop = false;
            // 
            // lblEspera
            // 
            this.lblEspera.AutoSize = true;
            this.lblEspera.Font = new System.Drawing.Font("Microsoft Tai Le", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEspera.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblEspera.Location = new System.Drawing.Point(150, 294);
            this.lblEspera.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEspera.Name = "lblEspera";
            this.lblEspera.Size = new System.Drawing.Size(202, 29);
            this.lblEspera.TabIndex = 5;
            this.lblEspera.Text = "Por favor espere...";
            // 
            // flpOpciones
            // 
            this.flpOpciones.AutoScroll = true;
            this.flpOpciones.Controls.Add(this.btnClienteEstrella);
            this.flpOpciones.Controls.Add(this.btnEmpleado);
            this.flpOpciones.Controls.Add(this.btnCertificado);
            this.flpOpciones.Controls.Add(this.btnDescuento);
            this.flpOpciones.Controls.Add(this.btnNotificar);
            this.flpOpciones.Controls.Add(this.btnCupon);
            this.flpOpciones.Location = new System.Drawing.Point(12, 42);
            this.flpOpciones.Name = "flpOpciones";
            this.flpOpciones.Size = new System.Drawing.Size(412, 226);
            this.flpOpciones.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Tai Le", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(412, 27);
            this.label1.TabIndex = 7;
            this.label1.Text = "MENÚ TOTALIZAR";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClienteEstrella
            // 
            this.btnClienteEstrella.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnClienteEstrella.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClienteEstrella.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClienteEstrella.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClienteEstrella.ForeColor = System.Drawing.Color.White;
            this.btnClienteEstrella.Image = global::ZalleVel.Properties.Resources.cliente_estrella;
            this.btnClienteEstrella.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClienteEstrella.Location = new System.Drawing.Point(3, 3);
            this.btnClienteEstrella.Name = "btnClienteEstrella";
            this.btnClienteEstrella.Size = new System.Drawing.Size(130, 100);
            this.btnClienteEstrella.TabIndex = 11;
            this.btnClienteEstrella.Text = "Cliente Estrella";
            this.btnClienteEstrella.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClienteEstrella.UseVisualStyleBackColor = false;
            this.btnClienteEstrella.Visible = false;
            this.btnClienteEstrella.Click += new System.EventHandler(this.btnClienteEstrella_Click);
            // 
            // btnEmpleado
            // 
            this.btnEmpleado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnEmpleado.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEmpleado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmpleado.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmpleado.ForeColor = System.Drawing.Color.White;
            this.btnEmpleado.Image = global::ZalleVel.Properties.Resources.empleados;
            this.btnEmpleado.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEmpleado.Location = new System.Drawing.Point(139, 3);
            this.btnEmpleado.Name = "btnEmpleado";
            this.btnEmpleado.Size = new System.Drawing.Size(130, 100);
            this.btnEmpleado.TabIndex = 13;
            this.btnEmpleado.Text = "Empleado";
            this.btnEmpleado.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEmpleado.UseVisualStyleBackColor = false;
            this.btnEmpleado.Visible = false;
            this.btnEmpleado.Click += new System.EventHandler(this.btnEmpleado_Click);
            // 
            // btnCertificado
            // 
            this.btnCertificado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnCertificado.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCertificado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCertificado.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCertificado.ForeColor = System.Drawing.Color.White;
            this.btnCertificado.Image = global::ZalleVel.Properties.Resources.giftcard;
            this.btnCertificado.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCertificado.Location = new System.Drawing.Point(275, 3);
            this.btnCertificado.Name = "btnCertificado";
            this.btnCertificado.Size = new System.Drawing.Size(130, 100);
            this.btnCertificado.TabIndex = 14;
            this.btnCertificado.Text = "Certificado";
            this.btnCertificado.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCertificado.UseVisualStyleBackColor = false;
            this.btnCertificado.Visible = false;
            this.btnCertificado.Click += new System.EventHandler(this.btnCertificado_Click);
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Microsoft Tai Le", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(12, 294);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(269, 46);
            this.lblError.TabIndex = 8;
            this.lblError.Text = "label2";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblError.Visible = false;
            // 
            // btnNotificar
            // 
            this.btnNotificar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnNotificar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNotificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotificar.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotificar.ForeColor = System.Drawing.Color.White;
            this.btnNotificar.Image = global::ZalleVel.Properties.Resources.notificar;
            this.btnNotificar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNotificar.Location = new System.Drawing.Point(139, 109);
            this.btnNotificar.Name = "btnNotificar";
            this.btnNotificar.Size = new System.Drawing.Size(130, 100);
            this.btnNotificar.TabIndex = 15;
            this.btnNotificar.Text = "Notificar";
            this.btnNotificar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNotificar.UseVisualStyleBackColor = false;
            this.btnNotificar.Visible = false;
            this.btnNotificar.Click += new System.EventHandler(this.btnNotificar_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(42)))), ((int)(((byte)(57)))));
            this.lblVersion.Location = new System.Drawing.Point(12, 326);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(45, 14);
            this.lblVersion.TabIndex = 27;
            this.lblVersion.Text = "Ver. 1.0";
            // 
            // btnDescuento
            // 
            this.btnDescuento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnDescuento.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDescuento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDescuento.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDescuento.ForeColor = System.Drawing.Color.White;
            this.btnDescuento.Image = global::ZalleVel.Properties.Resources.descuento;
            this.btnDescuento.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDescuento.Location = new System.Drawing.Point(3, 109);
            this.btnDescuento.Name = "btnDescuento";
            this.btnDescuento.Size = new System.Drawing.Size(130, 100);
            this.btnDescuento.TabIndex = 16;
            this.btnDescuento.Text = "Descuento";
            this.btnDescuento.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDescuento.UseVisualStyleBackColor = false;
            this.btnDescuento.Visible = false;
            this.btnDescuento.Click += new System.EventHandler(this.btnDescuento_Click);
            // 
            // btnCupon
            // 
            this.btnCupon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnCupon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCupon.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCupon.ForeColor = System.Drawing.Color.White;
            this.btnCupon.Image = global::ZalleVel.Properties.Resources.coupon_64px;
            this.btnCupon.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCupon.Location = new System.Drawing.Point(275, 109);
            this.btnCupon.Name = "btnCupon";
            this.btnCupon.Size = new System.Drawing.Size(130, 100);
            this.btnCupon.TabIndex = 17;
            this.btnCupon.Text = "Cupón";
            this.btnCupon.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCupon.UseVisualStyleBackColor = false;
            this.btnCupon.Visible = false;
            this.btnCupon.Click += new System.EventHandler(this.btnCupon_Click);
            // 
            // FrmMenuTotalizar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(436, 354);
            this.ControlBox = false;
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flpOpciones);
            this.Controls.Add(this.lblEspera);
            this.Controls.Add(this.picEspera);
            this.Controls.Add(this.btnOmitir);
            this.Controls.Add(this.lblError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMenuTotalizar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMenuTotalizar";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMenuTotalizar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picEspera)).EndInit();
            this.flpOpciones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOmitir;
        private System.Windows.Forms.PictureBox picEspera;
        private System.Windows.Forms.Label lblEspera;
        private System.Windows.Forms.FlowLayoutPanel flpOpciones;
        private System.Windows.Forms.Button btnClienteEstrella;
        private System.Windows.Forms.Button btnEmpleado;
        private System.Windows.Forms.Button btnCertificado;
        private System.Windows.Forms.Button btnNotificar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnDescuento;
        private System.Windows.Forms.Button btnCupon;
    }
}

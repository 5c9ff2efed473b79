namespace ZalleVel.Forms
{
    partial class FrmMenuHerramientas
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
            this.lblVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.flpOpciones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnActivarClienteEstrella = new System.Windows.Forms.Button();
            this.btnConsultarClienteEstrella = new System.Windows.Forms.Button();
            this.btnConsultarEmpleado = new System.Windows.Forms.Button();
            this.btnConsultarCertificado = new System.Windows.Forms.Button();
            this.btnUnirCertificados = new System.Windows.Forms.Button();
            this.btnOmitir = new System.Windows.Forms.Button();
            this.flpOpciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(26, 42, 57);
            this.lblVersion.Location = new System.Drawing.Point(12, 326);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(45, 14);
            this.lblVersion.TabIndex = 34;
            this.lblVersion.Text = "Ver. 1.0";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Tai Le", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(412, 27);
            this.label1.TabIndex = 32;
            this.label1.Text = "HERRAMIENTAS";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpOpciones
            // 
            this.flpOpciones.AutoScroll = true;
            this.flpOpciones.Controls.Add(this.btnActivarClienteEstrella);
            this.flpOpciones.Controls.Add(this.btnConsultarClienteEstrella);
            this.flpOpciones.Controls.Add(this.btnConsultarEmpleado);
            this.flpOpciones.Controls.Add(this.btnConsultarCertificado);
            this.flpOpciones.Controls.Add(this.btnUnirCertificados);
            this.flpOpciones.Location = new System.Drawing.Point(12, 42);
            this.flpOpciones.Name = "flpOpciones";
            this.flpOpciones.Size = new System.Drawing.Size(412, 226);
            this.flpOpciones.TabIndex = 31;
            // 
            // btnActivarClienteEstrella
            // 
            this.btnActivarClienteEstrella.BackColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.btnActivarClienteEstrella.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnActivarClienteEstrella.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivarClienteEstrella.Font = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivarClienteEstrella.ForeColor = System.Drawing.Color.White;
            this.btnActivarClienteEstrella.Image = global::ZalleVel.Properties.Resources.cliente_estrella;
            this.btnActivarClienteEstrella.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnActivarClienteEstrella.Location = new System.Drawing.Point(3, 3);
            this.btnActivarClienteEstrella.Name = "btnActivarClienteEstrella";
            this.btnActivarClienteEstrella.Size = new System.Drawing.Size(130, 100);
            this.btnActivarClienteEstrella.TabIndex = 16;
            this.btnActivarClienteEstrella.Text = "Activar Tarjeta";
            this.btnActivarClienteEstrella.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnActivarClienteEstrella.UseVisualStyleBackColor = false;
            this.btnActivarClienteEstrella.Click += new System.EventHandler(this.btnActivarClienteEstrella_Click);
            // 
            // btnConsultarClienteEstrella
            // 
            this.btnConsultarClienteEstrella.BackColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.btnConsultarClienteEstrella.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnConsultarClienteEstrella.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsultarClienteEstrella.Font = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultarClienteEstrella.ForeColor = System.Drawing.Color.White;
            this.btnConsultarClienteEstrella.Image = global::ZalleVel.Properties.Resources.cliente_estrella;
            this.btnConsultarClienteEstrella.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConsultarClienteEstrella.Location = new System.Drawing.Point(139, 3);
            this.btnConsultarClienteEstrella.Name = "btnConsultarClienteEstrella";
            this.btnConsultarClienteEstrella.Size = new System.Drawing.Size(130, 100);
            this.btnConsultarClienteEstrella.TabIndex = 11;
            this.btnConsultarClienteEstrella.Text = "Consultar Tarjeta";
            this.btnConsultarClienteEstrella.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConsultarClienteEstrella.UseVisualStyleBackColor = false;
            this.btnConsultarClienteEstrella.Click += new System.EventHandler(this.btnConsultarClienteEstrella_Click);
            // 
            // btnConsultarEmpleado
            // 
            this.btnConsultarEmpleado.BackColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.btnConsultarEmpleado.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnConsultarEmpleado.Enabled = false;
            this.btnConsultarEmpleado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsultarEmpleado.Font = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultarEmpleado.ForeColor = System.Drawing.Color.White;
            this.btnConsultarEmpleado.Image = global::ZalleVel.Properties.Resources.empleados;
            this.btnConsultarEmpleado.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConsultarEmpleado.Location = new System.Drawing.Point(275, 3);
            this.btnConsultarEmpleado.Name = "btnConsultarEmpleado";
            this.btnConsultarEmpleado.Size = new System.Drawing.Size(130, 100);
            this.btnConsultarEmpleado.TabIndex = 13;
            this.btnConsultarEmpleado.Text = "Consultar Empleado";
            this.btnConsultarEmpleado.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConsultarEmpleado.UseVisualStyleBackColor = false;
            this.btnConsultarEmpleado.Click += new System.EventHandler(this.btnConsultarEmpleado_Click);
            // 
            // btnConsultarCertificado
            // 
            this.btnConsultarCertificado.BackColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.btnConsultarCertificado.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnConsultarCertificado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsultarCertificado.Font = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultarCertificado.ForeColor = System.Drawing.Color.White;
            this.btnConsultarCertificado.Image = global::ZalleVel.Properties.Resources.giftcard;
            this.btnConsultarCertificado.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConsultarCertificado.Location = new System.Drawing.Point(3, 109);
            this.btnConsultarCertificado.Name = "btnConsultarCertificado";
            this.btnConsultarCertificado.Size = new System.Drawing.Size(130, 100);
            this.btnConsultarCertificado.TabIndex = 14;
            this.btnConsultarCertificado.Text = "Consultar Certificado";
            this.btnConsultarCertificado.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConsultarCertificado.UseVisualStyleBackColor = false;
            this.btnConsultarCertificado.Click += new System.EventHandler(this.btnConsultarCertificado_Click);
            // 
            // btnUnirCertificados
            // 
            this.btnUnirCertificados.BackColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.btnUnirCertificados.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUnirCertificados.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnirCertificados.Font = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnirCertificados.ForeColor = System.Drawing.Color.White;
            this.btnUnirCertificados.Image = global::ZalleVel.Properties.Resources.giftcard;
            this.btnUnirCertificados.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUnirCertificados.Location = new System.Drawing.Point(139, 109);
            this.btnUnirCertificados.Name = "btnUnirCertificados";
            this.btnUnirCertificados.Size = new System.Drawing.Size(130, 100);
            this.btnUnirCertificados.TabIndex = 15;
            this.btnUnirCertificados.Text = "Unir Certificados";
            this.btnUnirCertificados.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnUnirCertificados.UseVisualStyleBackColor = false;
            this.btnUnirCertificados.Click += new System.EventHandler(this.btnUnirCertificados_Click);
            // 
            // btnOmitir
            // 
            this.btnOmitir.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOmitir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOmitir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOmitir.Image = global::ZalleVel.Properties.Resources.omitir;
            this.btnOmitir.Location = new System.Drawing.Point(294, 277);
            this.btnOmitir.Name = "btnOmitir";
            this.btnOmitir.Size = new System.Drawing.Size(130, 65);
            this.btnOmitir.TabIndex = 28;
            this.btnOmitir.UseVisualStyleBackColor = false;
            this.btnOmitir.Click += new System.EventHandler(this.btnOmitir_Click);
            // 
            // FrmMenuHerramientas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(436, 354);
            this.ControlBox = false;
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flpOpciones);
            this.Controls.Add(this.btnOmitir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMenuHerramientas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMenuHerramientas";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMenuHerramientas_Load);
            this.flpOpciones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flpOpciones;
        private System.Windows.Forms.Button btnConsultarClienteEstrella;
        private System.Windows.Forms.Button btnConsultarEmpleado;
        private System.Windows.Forms.Button btnConsultarCertificado;
        private System.Windows.Forms.Button btnUnirCertificados;
        private System.Windows.Forms.Button btnOmitir;
        private System.Windows.Forms.Button btnActivarClienteEstrella;
    }
}

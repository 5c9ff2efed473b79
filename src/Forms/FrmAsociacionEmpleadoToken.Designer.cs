namespace ZalleVel.Forms
{
    partial class FrmAsociacionEmpleadoToken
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAsociacionEmpleadoToken));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAplicarCuponCumpleanero = new System.Windows.Forms.CheckBox();
            this.lblError = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblResultado = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtBandaMagnetica = new System.Windows.Forms.TextBox();
            this.btnTecladoDui = new System.Windows.Forms.Button();
            this.btnTecladoCodigo = new System.Windows.Forms.Button();
            this.btnEnviarCodigo = new System.Windows.Forms.Button();
            this.pbArriba = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArriba)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pbArriba);
            this.panel1.Controls.Add(this.btnEnviarCodigo);
            this.panel1.Controls.Add(this.btnTecladoCodigo);
            this.panel1.Controls.Add(this.btnTecladoDui);
            this.panel1.Controls.Add(this.chkAplicarCuponCumpleanero);
            this.panel1.Controls.Add(this.lblError);
            this.panel1.Controls.Add(this.txtCodigo);
            this.panel1.Controls.Add(this.lblResultado);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 242);
            this.panel1.TabIndex = 12;
            // 
            // chkAplicarCuponCumpleanero
            // 
            this.chkAplicarCuponCumpleanero.AutoSize = true;
            this.chkAplicarCuponCumpleanero.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAplicarCuponCumpleanero.ForeColor = System.Drawing.Color.FromArgb(248, 197, 87);
            this.chkAplicarCuponCumpleanero.Location = new System.Drawing.Point(111, 143);
            this.chkAplicarCuponCumpleanero.Name = "chkAplicarCuponCumpleanero";
            this.chkAplicarCuponCumpleanero.Size = new System.Drawing.Size(206, 22);
            this.chkAplicarCuponCumpleanero.TabIndex = 53;
            this.chkAplicarCuponCumpleanero.TabStop = false;
            this.chkAplicarCuponCumpleanero.Text = "Aplicar cupón cumpleañero";
            this.chkAplicarCuponCumpleanero.UseVisualStyleBackColor = true;
            this.chkAplicarCuponCumpleanero.CheckedChanged += new System.EventHandler(this.chkAplicarCuponCumpleanero_CheckedChanged);
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Microsoft Tai Le", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(12, 117);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(405, 26);
            this.lblError.TabIndex = 52;
            this.lblError.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.Color.AntiqueWhite;
            this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(241, 190);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(125, 38);
            this.txtCodigo.TabIndex = 50;
            this.txtCodigo.TabStop = false;
            this.txtCodigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblResultado
            // 
            this.lblResultado.BackColor = System.Drawing.Color.FromArgb(171, 117, 0);
            this.lblResultado.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultado.ForeColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.lblResultado.Location = new System.Drawing.Point(12, 65);
            this.lblResultado.Name = "lblResultado";
            this.lblResultado.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblResultado.Size = new System.Drawing.Size(405, 49);
            this.lblResultado.TabIndex = 49;
            this.lblResultado.Text = "Por favor, deslice el gafete o digite el DUI aqui";
            this.lblResultado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Tai Le", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(248, 197, 87);
            this.label2.Location = new System.Drawing.Point(150, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 27);
            this.label2.TabIndex = 34;
            this.label2.Text = "EMPLEADO";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ZalleVel.Properties.Resources.empleados;
            this.pictureBox1.Location = new System.Drawing.Point(99, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 45);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Tai Le", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(248, 197, 87);
            this.label6.Location = new System.Drawing.Point(9, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(408, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "ASOCIACION";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(221, 164, 0);
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(27, 42, 57);
            this.btnCancelar.Image = global::ZalleVel.Properties.Resources.cancelar;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.Location = new System.Drawing.Point(335, 260);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(108, 38);
            this.btnCancelar.TabIndex = 13;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "CANCELAR";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = System.Drawing.Color.FromArgb(221, 164, 0);
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.ForeColor = System.Drawing.Color.FromArgb(27, 42, 57);
            this.btnAceptar.Image = global::ZalleVel.Properties.Resources.aceptar;
            this.btnAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAceptar.Location = new System.Drawing.Point(221, 260);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(108, 38);
            this.btnAceptar.TabIndex = 15;
            this.btnAceptar.TabStop = false;
            this.btnAceptar.Text = "ACEPTAR";
            this.btnAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(248, 197, 87);
            this.lblVersion.Location = new System.Drawing.Point(10, 285);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(78, 14);
            this.lblVersion.TabIndex = 54;
            this.lblVersion.Text = "Ver. 1.21.0330";
            // 
            // txtBandaMagnetica
            // 
            this.txtBandaMagnetica.Location = new System.Drawing.Point(12, 313);
            this.txtBandaMagnetica.Name = "txtBandaMagnetica";
            this.txtBandaMagnetica.Size = new System.Drawing.Size(203, 20);
            this.txtBandaMagnetica.TabIndex = 0;
            this.txtBandaMagnetica.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBandaMagnetica_KeyDown);
            // 
            // btnTecladoDui
            // 
            this.btnTecladoDui.BackColor = System.Drawing.Color.White;
            this.btnTecladoDui.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTecladoDui.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTecladoDui.ForeColor = System.Drawing.Color.FromArgb(27, 42, 57);
            this.btnTecladoDui.Image = global::ZalleVel.Properties.Resources.identification_document;
            this.btnTecladoDui.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTecladoDui.Location = new System.Drawing.Point(357, 13);
            this.btnTecladoDui.Name = "btnTecladoDui";
            this.btnTecladoDui.Size = new System.Drawing.Size(60, 46);
            this.btnTecladoDui.TabIndex = 54;
            this.btnTecladoDui.TabStop = false;
            this.btnTecladoDui.Text = "DUI";
            this.btnTecladoDui.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTecladoDui.UseVisualStyleBackColor = false;
            this.btnTecladoDui.Click += new System.EventHandler(this.btnTecladoDui_Click);
            // 
            // btnTecladoCodigo
            // 
            this.btnTecladoCodigo.BackColor = System.Drawing.Color.White;
            this.btnTecladoCodigo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTecladoCodigo.Image = ((System.Drawing.Image)(resources.GetObject("btnTecladoCodigo.Image")));
            this.btnTecladoCodigo.Location = new System.Drawing.Point(372, 187);
            this.btnTecladoCodigo.Name = "btnTecladoCodigo";
            this.btnTecladoCodigo.Size = new System.Drawing.Size(45, 45);
            this.btnTecladoCodigo.TabIndex = 58;
            this.btnTecladoCodigo.TabStop = false;
            this.btnTecladoCodigo.UseVisualStyleBackColor = false;
            this.btnTecladoCodigo.Click += new System.EventHandler(this.btnTecladoCodigo_Click);
            // 
            // btnEnviarCodigo
            // 
            this.btnEnviarCodigo.BackColor = System.Drawing.Color.FromArgb(221, 164, 0);
            this.btnEnviarCodigo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviarCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviarCodigo.ForeColor = System.Drawing.Color.FromArgb(27, 42, 57);
            this.btnEnviarCodigo.Image = global::ZalleVel.Properties.Resources.sms;
            this.btnEnviarCodigo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnviarCodigo.Location = new System.Drawing.Point(12, 187);
            this.btnEnviarCodigo.Name = "btnEnviarCodigo";
            this.btnEnviarCodigo.Size = new System.Drawing.Size(175, 45);
            this.btnEnviarCodigo.TabIndex = 59;
            this.btnEnviarCodigo.TabStop = false;
            this.btnEnviarCodigo.Text = "Enviar código";
            this.btnEnviarCodigo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarCodigo.UseVisualStyleBackColor = false;
            this.btnEnviarCodigo.Click += new System.EventHandler(this.btnEnviarCodigo_Click);
            // 
            // pbArriba
            // 
            this.pbArriba.BackColor = System.Drawing.Color.FromArgb(171, 117, 0);
            this.pbArriba.Image = global::ZalleVel.Properties.Resources.arriba;
            this.pbArriba.Location = new System.Drawing.Point(379, 76);
            this.pbArriba.Name = "pbArriba";
            this.pbArriba.Size = new System.Drawing.Size(24, 24);
            this.pbArriba.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbArriba.TabIndex = 60;
            this.pbArriba.TabStop = false;
            // 
            // FrmAsociacionEmpleadoToken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(22, 27, 36);
            this.ClientSize = new System.Drawing.Size(455, 310);
            this.Controls.Add(this.txtBandaMagnetica);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAsociacionEmpleadoToken";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAsociacionEmpleadoToken";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmAsociacionEmpleadoToken_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArriba)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblResultado;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.CheckBox chkAplicarCuponCumpleanero;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txtBandaMagnetica;
        private System.Windows.Forms.Button btnTecladoDui;
        private System.Windows.Forms.Button btnTecladoCodigo;
        private System.Windows.Forms.Button btnEnviarCodigo;
        private System.Windows.Forms.PictureBox pbArriba;
    }
}

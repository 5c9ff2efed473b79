using ZalleVel.Controllers;
using ZalleVel.DTOs;
using ZalleVel.Models;
using ZalleVel.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleVel.Forms
{
    partial class FrmMenuTotalizar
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
            this.lblEspera = new System.Windows.Forms.Label();
            this.flpOpciones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClienteEstrella = new System.Windows.Forms.Button();
            this.btnEmpleado = new System.Windows.Forms.Button();
            this.btnCertificado = new System.Windows.Forms.Button();
            this.btnDescuento = new System.Windows.Forms.Button();
            this.btnNotificar = new System.Windows.Forms.Button();
            this.btnCupon = new System.Windows.Forms.Button();
            this.btnOKY = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picEspera = new System.Windows.Forms.PictureBox();
            this.btnOmitir = new System.Windows.Forms.Button();
            this.flpOpciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEspera)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEspera
            // 
            this.lblEspera.AutoSize = true;
            this.lblEspera.Font = new System.Drawing.Font("Microsoft Tai Le", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblEspera.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblEspera.Location = new System.Drawing.Point(155, 396);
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
            this.flpOpciones.Controls.Add(this.btnOKY);
            this.flpOpciones.Location = new System.Drawing.Point(12, 42);
            this.flpOpciones.Name = "flpOpciones";
            this.flpOpciones.Size = new System.Drawing.Size(412, 322);
            this.flpOpciones.TabIndex = 6;
            // 
            // btnClienteEstrella
            // 
            this.btnClienteEstrella.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnClienteEstrella.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClienteEstrella.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClienteEstrella.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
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
            this.btnEmpleado.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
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
            this.btnCertificado.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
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
            // btnDescuento
            // 
            this.btnDescuento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnDescuento.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDescuento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDescuento.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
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
            // btnNotificar
            // 
            this.btnNotificar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnNotificar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNotificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotificar.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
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
            // btnCupon
            // 
            this.btnCupon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnCupon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCupon.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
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
            // btnOKY
            // 
            this.btnOKY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.btnOKY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOKY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKY.Font = new System.Drawing.Font("Microsoft Tai Le", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnOKY.ForeColor = System.Drawing.Color.White;
            this.btnOKY.Image = global::ZalleVel.Properties.Resources.oky_64px;
            this.btnOKY.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOKY.Location = new System.Drawing.Point(3, 215);
            this.btnOKY.Name = "btnOKY";
            this.btnOKY.Size = new System.Drawing.Size(130, 100);
            this.btnOKY.TabIndex = 18;
            this.btnOKY.Text = "OKY App";
            this.btnOKY.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOKY.UseVisualStyleBackColor = false;
            this.btnOKY.Visible = false;
            this.btnOKY.Click += new System.EventHandler(this.btnOKY_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Tai Le", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(36)))));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(412, 27);
            this.label1.TabIndex = 7;
            this.label1.Text = "MENÚ TOTALIZAR";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Microsoft Tai Le", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(17, 396);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(269, 46);
            this.lblError.TabIndex = 8;
            this.lblError.Text = "label2";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblError.Visible = false;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(42)))), ((int)(((byte)(57)))));
            this.lblVersion.Location = new System.Drawing.Point(17, 428);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(45, 14);
            this.lblVersion.TabIndex = 27;
            this.lblVersion.Text = "Ver. 1.0";
            // 
            // picEspera
            // 
            this.picEspera.Image = global::ZalleVel.Properties.Resources.wait;
            this.picEspera.Location = new System.Drawing.Point(75, 375);
            this.picEspera.Margin = new System.Windows.Forms.Padding(2);
            this.picEspera.Name = "picEspera";
            this.picEspera.Size = new System.Drawing.Size(70, 70);
            this.picEspera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEspera.TabIndex = 4;
            this.picEspera.TabStop = false;
            // 
            // btnOmitir
            // 
            this.btnOmitir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOmitir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOmitir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOmitir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOmitir.Image = global::ZalleVel.Properties.Resources.omitir;
            this.btnOmitir.Location = new System.Drawing.Point(294, 380);
            this.btnOmitir.Name = "btnOmitir";
            this.btnOmitir.Size = new System.Drawing.Size(130, 65);
            this.btnOmitir.TabIndex = 2;
            this.btnOmitir.UseVisualStyleBackColor = false;
            this.btnOmitir.Visible = false;
            this.btnOmitir.Click += new System.EventHandler(this.btnOmitir_Click);
            // 
            // FrmMenuTotalizar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(436, 457);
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
            this.flpOpciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEspera)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Button btnOmitir;
        private PictureBox picEspera;
        private Label lblEspera;
        private FlowLayoutPanel flpOpciones;
        private Label label1;
        private Button btnClienteEstrella;
        private Label lblError;
        private Label lblVersion;
        private Button btnEmpleado;
        private Button btnCertificado;
        private Button btnNotificar;
        private Button btnDescuento;
        private Button btnCupon;
        private Button btnOKY;
    }
}

/*
 * Edits the mobile number and email of the membership in MembresiaAPI. Load splits the stored
 * number into area code and local digits to fill the boxes. Accept validates the input, rebuilds
 * the number as "+" plus area plus digits, and sends it through the controller. The membership
 * object is changed in place, and the dialog closes with OK, only after the remote update
 * succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;
using ZalleVel.Utils;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace ZalleVel.Forms
{
    public class FrmActualizacionLealtad : Form
    {
        private IContainer components;
        private Panel panel1;
        private Label label7;
        private PictureBox pictureBox1;
        private Button btnTeclado;
        private Label label6;
        private Label lblInformacion;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private TextBox txtEmail;
        private TextBox txtMas;
        private TextBox txtArea;
        private TextBox txtMovil;
        private Button btnAceptar;
        private Button btnCancelar;

        public FrmActualizacionLealtad()
        {
            InitializeComponent();
        }

        CtrlMembresiasAPI ctrlMembresiasAPI = new CtrlMembresiasAPI();
        /// <summary>
        /// The caller must set this before the form loads, because Load cancels the dialog when it
        /// is null.
        /// </summary>
        public MembresiasAPI MembresiaAPI { get; set; }

        /// <summary>
        /// The checks run in order and stop at the first failure, focusing the box at fault: area
        /// present, at least 8 local digits with area and local all numeric, email present, then
        /// email accepted by MailAddress. Hyphens are removed from the local number first, so
        /// "7123-4567" counts as 8 digits.
        /// </summary>
        private async void btnAceptar_Click(object sender, EventArgs e)
        {
            string area = txtArea.Text.Trim();
            string movil = txtMovil.Text.Trim();
            string email = txtEmail.Text.Trim();

            movil = movil.Replace("-", "");
            string expresion = @"^[0-9]*$";

            if (string.IsNullOrEmpty(area))
            {
                MetodosGenerales.MensajeAdvertencia("Debe ingresar el área del móvil (503 para ES)", false, this);
                txtArea.Focus();
                return;
            }
            else if (movil.Length < 8 || !Regex.IsMatch(area + movil, expresion))
            {
                MetodosGenerales.MensajeAdvertencia("Debe ingresar un número de móvil válido", false, null);
                txtMovil.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(email))
            {
                MetodosGenerales.MensajeAdvertencia("Debe ingresar un email", false, null);
                txtEmail.Focus();
                return;
            }
            try
            {
                MailAddress m = new MailAddress(email);
            }
            catch (FormatException)
            {
                MetodosGenerales.MensajeAdvertencia("Debe ingresar un email válido", false, null);
                txtEmail.Focus();
                return;
            }

            // For area "503" and local "71234567" this gives "+50371234567", the format that Load
            // splits again.
            string celular = "+" + area + movil;
            bool resultado = await ctrlMembresiasAPI.ActualizarContacto(MembresiaAPI.IdCliente, celular, email);

            // On failure the form stays open with the entered values, so the user can retry or
            // cancel.
            if (!resultado)
            {
                MetodosGenerales.MensajeError("Error al actualizar datos de contacto. Por favor reportarlo a Tecnología Informática", false, null);
                return;
            }

            MembresiaAPI.Celular = celular;
            MembresiaAPI.Email = email;
            MetodosGenerales.MensajeInformacion("Datos de contacto actualizados exitosamente", false, null);
            // Setting DialogResult closes a modal form and reports success to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Example: "+50371234567" gives area "503" and local "71234567". A number of 8 characters
        /// or fewer goes whole into the local box, and the area keeps its designer default.
        /// </summary>
        private void FrmActualizacionLealtad_Load(object sender, EventArgs e)
        {
            // Without a membership nothing can be saved, so the dialog cancels itself at once.
            if (MembresiaAPI == null)
            {
                MetodosGenerales.MensajeError("No se recibió la membresía a actualizar", false, null);
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            string celular = MembresiaAPI.Celular ?? "";
            celular = celular.Replace("-", "");
            if (celular.Length > 8)
            {
                // Lo que precede a los 8 dígitos del móvil es el área guardada, sin el "+".
                txtArea.Text = celular.Substring(0, celular.Length - 8).TrimStart('+');
                celular = celular.Substring(celular.Length - 8, 8);
            }
            string email = MembresiaAPI.Email;
            txtMovil.Text = celular;
            txtEmail.Text = email;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmActualizacionLealtad));
            this.panel1 = new Panel();
            this.label7 = new Label();
            this.pictureBox1 = new PictureBox();
            this.btnTeclado = new Button();
            this.label6 = new Label();
            this.lblInformacion = new Label();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtEmail = new TextBox();
            this.txtMas = new TextBox();
            this.txtArea = new TextBox();
            this.txtMovil = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnTeclado);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblInformacion);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(430, 118);
            this.panel1.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Tai Le", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = Color.FromArgb(195, 148, 42);
            this.label7.Location = new Point(119, 13);
            this.label7.Name = "label7";
            this.label7.Size = new Size(197, 27);
            this.label7.TabIndex = 31;
            this.label7.Text = "CLIENTE ESTRELLA";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ZalleVel.Properties.Resources.logo_cliente_estrella;
            this.pictureBox1.Location = new Point(73, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(45, 45);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 30;
            this.pictureBox1.TabStop = false;
            // 
            // btnTeclado
            // 
            this.btnTeclado.BackColor = Color.White;
            this.btnTeclado.FlatStyle = FlatStyle.Flat;
            this.btnTeclado.Image = ((Image)(resources.GetObject("btnTeclado.Image")));
            this.btnTeclado.Location = new Point(382, 11);
            this.btnTeclado.Name = "btnTeclado";
            this.btnTeclado.Size = new Size(34, 34);
            this.btnTeclado.TabIndex = 26;
            this.btnTeclado.TabStop = false;
            this.btnTeclado.UseVisualStyleBackColor = false;
            this.btnTeclado.Visible = false;
            // 
            // label6
            // 
            this.label6.Font = new Font("Microsoft Tai Le", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.FromArgb(195, 148, 42);
            this.label6.Location = new Point(9, 40);
            this.label6.Name = "label6";
            this.label6.Size = new Size(408, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "ACTUALIZACION";
            this.label6.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblInformacion
            // 
            this.lblInformacion.BackColor = Color.FromArgb(195, 148, 42);
            this.lblInformacion.Font = new Font("Microsoft Tai Le", 12F, FontStyle.Bold);
            this.lblInformacion.ForeColor = Color.FromArgb(27, 42, 57);
            this.lblInformacion.Location = new Point(9, 59);
            this.lblInformacion.Name = "lblInformacion";
            this.lblInformacion.Size = new Size(408, 39);
            this.lblInformacion.TabIndex = 6;
            this.lblInformacion.Text = "Por favor, deslice la tarjeta por el lector...";
            this.lblInformacion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.txtMas);
            this.groupBox1.Controls.Add(this.txtArea);
            this.groupBox1.Controls.Add(this.txtMovil);
            this.groupBox1.FlatStyle = FlatStyle.Flat;
            this.groupBox1.ForeColor = Color.White;
            this.groupBox1.Location = new Point(12, 136);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(430, 214);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Detalle";
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Tai Le", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(221, 164, 0);
            this.label1.Location = new Point(46, 108);
            this.label1.Name = "label1";
            this.label1.Size = new Size(346, 18);
            this.label1.TabIndex = 21;
            this.label1.Text = "EMAIL";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft Tai Le", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(221, 164, 0);
            this.label2.Location = new Point(46, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(346, 16);
            this.label2.TabIndex = 20;
            this.label2.Text = "MÓVIL";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = Color.AntiqueWhite;
            this.txtEmail.CharacterCasing = CharacterCasing.Lower;
            this.txtEmail.Font = new Font("Microsoft Tai Le", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.ForeColor = Color.FromArgb(27, 42, 57);
            this.txtEmail.Location = new Point(46, 129);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(346, 34);
            this.txtEmail.TabIndex = 17;
            this.txtEmail.TextAlign = HorizontalAlignment.Center;
            // 
            // txtMas
            // 
            this.txtMas.BackColor = Color.AntiqueWhite;
            this.txtMas.Enabled = false;
            this.txtMas.Font = new Font("Microsoft Tai Le", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMas.ForeColor = Color.FromArgb(27, 42, 57);
            this.txtMas.Location = new Point(46, 49);
            this.txtMas.MaxLength = 17;
            this.txtMas.Name = "txtMas";
            this.txtMas.Size = new Size(36, 34);
            this.txtMas.TabIndex = 18;
            this.txtMas.Text = "+";
            this.txtMas.TextAlign = HorizontalAlignment.Center;
            // 
            // txtArea
            // 
            this.txtArea.BackColor = Color.AntiqueWhite;
            this.txtArea.Font = new Font("Microsoft Tai Le", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtArea.ForeColor = Color.FromArgb(27, 42, 57);
            this.txtArea.Location = new Point(88, 49);
            this.txtArea.MaxLength = 17;
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new Size(50, 34);
            this.txtArea.TabIndex = 19;
            this.txtArea.Text = "503";
            this.txtArea.TextAlign = HorizontalAlignment.Center;
            // 
            // txtMovil
            // 
            this.txtMovil.BackColor = Color.AntiqueWhite;
            this.txtMovil.Font = new Font("Microsoft Tai Le", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMovil.ForeColor = Color.FromArgb(27, 42, 57);
            this.txtMovil.Location = new Point(144, 49);
            this.txtMovil.MaxLength = 15;
            this.txtMovil.Name = "txtMovil";
            this.txtMovil.Size = new Size(248, 34);
            this.txtMovil.TabIndex = 16;
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = Color.FromArgb(221, 164, 0);
            this.btnAceptar.FlatStyle = FlatStyle.Flat;
            this.btnAceptar.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.ForeColor = Color.FromArgb(27, 42, 57);
            this.btnAceptar.Image = global::ZalleVel.Properties.Resources.aceptar;
            this.btnAceptar.ImageAlign = ContentAlignment.MiddleRight;
            this.btnAceptar.Location = new Point(220, 356);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(108, 38);
            this.btnAceptar.TabIndex = 15;
            this.btnAceptar.TabStop = false;
            this.btnAceptar.Text = "ACEPTAR";
            this.btnAceptar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = Color.FromArgb(221, 164, 0);
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = Color.FromArgb(27, 42, 57);
            this.btnCancelar.Image = global::ZalleVel.Properties.Resources.cancelar;
            this.btnCancelar.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancelar.Location = new Point(334, 356);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(108, 38);
            this.btnCancelar.TabIndex = 14;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "CANCELAR";
            this.btnCancelar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // FrmActualizacionLealtad
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(27, 42, 57);
            this.ClientSize = new Size(460, 406);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmActualizacionLealtad";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmActualizacionLealtad";
            this.Load += new EventHandler(this.FrmActualizacionLealtad_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

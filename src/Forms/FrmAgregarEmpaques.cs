using System;
using System.IO;
using System.Windows.Forms;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    /// <summary>
    /// Último paso de totalizar: deja la minuta en el XML de empaques para que el POS agregue los
    /// empaques de la venta, y termina el proceso.
    /// </summary>
    public partial class FrmAgregarEmpaques : Form
    {
        public bool BorrarTarjeta { get; set; }

        public FrmAgregarEmpaques()
        {
            InitializeComponent();
        }

        private void FrmAgregarEmpaques_Load(object sender, EventArgs e)
        {
            tmrEjecutar.Enabled = true;
        }

        private void tmrEjecutar_Tick(object sender, EventArgs e)
        {
            tmrEjecutar.Enabled = false;
            try
            {
                var documentoVenta = MetodosGenerales.XMLToEntity<DocumentoVenta>(File.ReadAllText(ParametrosGenerales.RutaXMLTotalizar), "doc");
                if (BorrarTarjeta)
                {
                    documentoVenta.Tarjeta = null;
                }
                MetodosGenerales.SaveFile(ParametrosGenerales.RutaXMLEmpaques, MetodosGenerales.EntityToXML(documentoVenta), true);
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false, this);
            }
            Application.Exit();
        }
    }
}

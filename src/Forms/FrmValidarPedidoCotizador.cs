/*
 * Loads an order for the document set in Documento, shows its validation messages and a grid of
 * its lines, and keeps the order header and the same lines, converted to PedidoDetalle, in public
 * fields for the code that opened the dialog. Documento must be assigned before the form is shown,
 * because the Load handler reads its Serie, Numero and N. The handler validates the document and
 * reads the header and lines through CtrlPedCompraCab. It then enables Aceptar. Each button only
 * sets DialogResult, which closes the modal dialog with OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Models;

namespace ZalleVel.Forms
{
    public partial class FrmValidarPedidoCotizador : Form
    {
        private CtrlPedCompraCab ctrlPedCompraCab = new CtrlPedCompraCab();

        public Documento Documento { get; set; }
        /// <summary>
        /// Both fields start empty and are replaced by the Load handler.
        /// </summary>
        public PedCompraCab pedCompraCab = new PedCompraCab();
        public List<PedidoDetalle> pedidoDetalle = new List<PedidoDetalle>();

        public FrmValidarPedidoCotizador()
        {
            InitializeComponent();
        }

        private void FrmValidarPedidoCotizador_Load(object sender, EventArgs e)
        {
            List<Validaciones> lstValidaciones = new List<Validaciones>();
            // Validar returns whether the document passes and adds its messages to the list passed
            // by ref. Every message is shown, one per line, whether or not the document passed.
            var valido = ctrlPedCompraCab.Validar(Documento, ref lstValidaciones);
            lblValidaciones.Text = string.Join(Environment.NewLine, lstValidaciones.Select(x => x.Mensaje));

            pedCompraCab = ctrlPedCompraCab.GetPedCompraCab(Documento.Serie, Documento.Numero, Documento.N);
            var lstPedCompraLin = ctrlPedCompraCab.GetPedCompraLin(Documento.Serie, Documento.Numero, Documento.N);

            // In each converted line, quantity and original quantity both start at Unid1. The
            // three price fields all start at Precio, and Unid4 is carried as Dosis.
            pedidoDetalle = lstPedCompraLin.Select(x => new PedidoDetalle
            {
                NumLine = (short)x.NumLinea,
                CodArticulo = x.CodArticulo,
                ReferenciaArticulo = x.Referencia,
                Descripcion = x.Descripcion,
                Cantidad = (decimal)x.Unid1,
                CantidadOriginal = (decimal)x.Unid1,
                PrecioBruto = (decimal)x.Precio,
                PrecioUnit = (decimal)x.Precio,
                PrecioOriginalUnit = (decimal)x.Precio,
                TotalLinea = (decimal)x.TotalLinea,
                IdTamanioForma = (short)x.CodFormato,
                AbrevTamanioForma = x.RefFormato,
                Dosis = (decimal)x.Unid4
            }).ToList();

            // The grid gets separate, narrower objects built from the same lines, so later changes
            // to pedidoDetalle do not alter what is displayed.
            bsDatos.DataSource = lstPedCompraLin.Select(x => new PedValidacion
            {
                REFPROVEEDOR = x.Referencia,
                CODARTICULO = x.CodArticulo,
                DESCRIPCION = x.Descripcion,
                REFFORMATO = x.RefFormato,
                DOSIS = (decimal)x.Unid4
            }).ToList();

            // Aceptar stays disabled when validation fails or the order has no lines, so this form
            // returns OK only for a valid order with at least one line.
            btnAceptar.Enabled = valido && pedidoDetalle.Count > 0;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

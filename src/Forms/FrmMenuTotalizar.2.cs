using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.DTOs;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel.Forms
{
    public partial class FrmMenuTotalizar : Form
    {
        FrmAgregarEmpaques frmAgregarEmpaques;

        #region Variables y Controles

        CtrlMembresias ctrlMembresias = new CtrlMembresias();
        CtrlTarjetaMinutas ctrlTarjetaMinutas = new CtrlTarjetaMinutas();
        CtrlMembresiasTransacciones ctrlMembresiasTransacciones = new CtrlMembresiasTransacciones();
        CtrlEmpleadosTransacciones ctrlEmpleadosTransacciones = new CtrlEmpleadosTransacciones();
        CtrlCertificadosRegaloMinutas ctrlCertificadosRegaloMinutas = new CtrlCertificadosRegaloMinutas();
        CtrlCertificados ctrlCertificados = new CtrlCertificados();
        CtrlFajas ctrlFajas = new CtrlFajas();
        CtrlMinutasCab ctrlMinutasCab = new CtrlMinutasCab();
        CtrlSucursalValtanex ctrlSucursalValtanex = new CtrlSucursalValtanex();

        public bool CnxValtanexCentral { get; set; } = true;
        public string RutaXML { get; set; }
        public TarjetaMinutas TarjetaMinutas { get; set; }
        public DocumentoVenta DocumentoVenta { get; set; }
        public int Caja { get; set; }
        public int FO { get; set; }
        public SucursalValtanex SucursalValtanex { get; set; }
        #endregion

        #region Constructor
        public FrmMenuTotalizar()
        {
            InitializeComponent();
            MetodosGenerales.InicializarParametros();

            lblVersion.Text = "Ver. " + Application.ProductVersion;
            picEspera.Visible = true;
            lblEspera.Visible = true;
            flpOpciones.Visible = false;
            btnOmitir.Visible = false;
        }
        #endregion

        #region Métodos

        private void LeerXML()
        {
            string xml = string.Empty;
            RutaXML = ParametrosGenerales.RutaXMLTotalizar;
            xml = System.IO.File.ReadAllText(RutaXML);

            DocumentoVenta = MetodosGenerales.XMLToEntity<DocumentoVenta>(xml, "doc");
        }

        private void LeerXMLArqueo()
        {
            try
            {
                string xml = string.Empty;
                xml = System.IO.File.ReadAllText(ParametrosGenerales.RutaXMLArqueo);
                DocumentoVenta documentoVenta = new DocumentoVenta();
                documentoVenta = MetodosGenerales.XMLToEntity<DocumentoVenta>(xml, "doc");

                this.Caja = documentoVenta.Caja;
                this.FO = documentoVenta.FO;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false, this);
                
            }            
            
        }
        private async Task ProcesarAnulaciones()
        {
            
            try
            {
                if (ParametrosGenerales.AplicaCreditoEmpleado || ParametrosGenerales.AplicaDescuentoEmpleado)
                {
                    await ctrlEmpleadosTransacciones.AnularAsync();
                }

                if (ParametrosGenerales.AplicaCanjeClienteEstrella || ParametrosGenerales.AplicaAcumulacionClienteEstrella)
                {
                    await ctrlMembresiasTransacciones.AnularAsync();
                }

                if (ParametrosGenerales.AplicaCertificadoRegalo && CnxValtanexCentral)
                {
                    List<CertificadosRegaloMinutas> listaCertificadosAnulados = new List<CertificadosRegaloMinutas>();
                    listaCertificadosAnulados = await ctrlCertificadosRegaloMinutas.ObtenerAnulacionesAsync();
                    foreach (CertificadosRegaloMinutas certificadosRegaloMinutas in listaCertificadosAnulados)
                    {
                        if (ctrlCertificados.ActualizarValtanex(certificadosRegaloMinutas.IdCertificadoRegalo, certificadosRegaloMinutas.Monto, certificadosRegaloMinutas.IdTipoTransaccion))
                        {
                            await ctrlCertificadosRegaloMinutas.AnularAsync(certificadosRegaloMinutas.IdMinuta, certificadosRegaloMinutas.IdCertificadoRegalo);
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
            finally
            {                
                picEspera.Visible = false;
                lblEspera.Visible = false;
                flpOpciones.Visible = true;
                btnOmitir.Visible = true;
            }
            
        }

        private async Task VerificarFajas()
        {
            try
            {
                LeerXMLArqueo();
                List<Fajas> listaFajas = new List<Fajas>();
                listaFajas = await ctrlFajas.ObtenerAsync(this.Caja);
                if (listaFajas[0].Cantidad > 0)
                {
                    MetodosGenerales.MensajeInformacion("Tiene " + listaFajas[0].Cantidad.ToString() + " faja(s) de $" + listaFajas[0].MontoFaja + " pendiente(s) de procesar.", false, this);
                }
            }
            catch (Exception)
            {
                
            }
        }

        private async Task ObtenerSucursalValtanex()
        {
            try
            {
                List<SucursalValtanex> listaSucursalValtanex = new List<SucursalValtanex>();
                listaSucursalValtanex =  await ctrlSucursalValtanex.ObtenerAsync(FO);
                SucursalValtanex = listaSucursalValtanex.First();
            }
            catch (Exception)
            {
                
            }
        }

        private async Task VerificarRequisitosFacturacion()
        {
            try
            {
                List<Mensajes> listaMensajes = new List<Mensajes>();
                listaMensajes = await ctrlMinutasCab.ValidarRequisitosFacturacion(DocumentoVenta.Sala, DocumentoVenta.Mesa, DocumentoVenta.CodCliente);
                if (listaMensajes.Count > 0)
                {
                    MetodosGenerales.MensajeAdvertencia("Se han encontrado problemas de validación de cliente: \n"+listaMensajes[0].Mensaje+"Por favor verificar.");
                }
            }
            catch (Exception)
            {
                
            }
        }
        #endregion

        #region Eventos
        private void btnClienteEstrella_Click(object sender, EventArgs e)
        {
            FrmAsociacionLealtad frmAsociacionLealtad = new FrmAsociacionLealtad();
            this.Hide();
            frmAsociacionLealtad.ShowDialog();
            this.Show();
        }

        private void btnOmitir_Click(object sender, EventArgs e)
        {
            //Leer XML
            LeerXML();

            //Borrar tarjeta
            TarjetaMinutas = new TarjetaMinutas
            {
                Sala = DocumentoVenta.Sala,
                Mesa = DocumentoVenta.Mesa,
                CodCliente = DocumentoVenta.CodCliente,
                AliasTarjeta = ""
            };

            if (ctrlTarjetaMinutas.Borrar(TarjetaMinutas) == 0)
            {
                MetodosGenerales.MensajeInformacion("No se pudo borrar la tarjeta asignada a la minuta");
            }

            frmAgregarEmpaques = new FrmAgregarEmpaques();
            frmAgregarEmpaques.BorrarTarjeta = true;
            this.Hide();
            frmAgregarEmpaques.Show();

        }

        private void btnEmpleado_Click(object sender, EventArgs e)
        {
            if (ParametrosGenerales.AplicaTokenEmpleado)
            {
                FrmAsociacionEmpleadoToken frm = new FrmAsociacionEmpleadoToken();
                frm.DocumentoVenta = DocumentoVenta;
                frm.RutaXML = RutaXML;
                frm.Sala = DocumentoVenta.Sala;
                frm.Mesa = DocumentoVenta.Mesa;
                frm.CodCliente = DocumentoVenta.CodCliente;
                this.Hide();
                frm.ShowDialog();
                this.Show();
            }
            else
            {
                FrmAsociacionEmpleado frmAsociacionEmpleado = new FrmAsociacionEmpleado();
                this.Hide();
                frmAsociacionEmpleado.ShowDialog();
                this.Show();
            }
            
        }

        private async void FrmMenuTotalizar_Load(object sender, EventArgs e)
        {
            lblError.Text = "";
            lblError.Visible = false;
            CnxValtanexCentral = await MetodosGenerales.TestValtanexCentralCnx();
            if(!CnxValtanexCentral)
            {
                lblError.Text = "Sin conexión a Central, por favor reportar a IT.";
                lblError.Visible = true;
            }

            await ProcesarAnulaciones();
            await VerificarFajas();
            LeerXML();
            await VerificarRequisitosFacturacion();
            await ObtenerSucursalValtanex();

            List<MotivosDescuento> listaDescuento = new List<MotivosDescuento>();
            CtrlMotivosDescuento ctrlMotivosDescuento = new CtrlMotivosDescuento();
            List<MinutasLin> listaMinutasLin = new List<MinutasLin>();
            CtrlMinutasLin ctrlMinutasLin = new CtrlMinutasLin();
            if (ctrlMotivosDescuento.Obtener().Count() > 0)
            {
                listaMinutasLin = ctrlMinutasLin.ObtenerAplicaDescuento(DocumentoVenta.Sala, DocumentoVenta.Mesa, DocumentoVenta.CodCliente);
            }
            
            #region Habilitar Botones

            #region Cliente Estrella

            if (ParametrosGenerales.AplicaCanjeClienteEstrella && ParametrosGenerales.AplicaAcumulacionClienteEstrella)
            {
                btnClienteEstrella.Visible = true;
            }
            else
            {
                btnClienteEstrella.Visible = false;
            }

            #endregion

            #region Empleado

            if (ParametrosGenerales.AplicaCreditoEmpleado && ParametrosGenerales.AplicaDescuentoEmpleado)
            {
                btnEmpleado.Visible = true;
            }
            else
            {
                btnEmpleado.Visible = false;
            }

            #endregion

            #region Notificar

            if (ParametrosGenerales.AplicaNotificacionesCliente)
            {                
                btnNotificar.Visible = true;
            }
            else
            {                
                btnNotificar.Visible = false;
            }

            #endregion

            #region Certificado de Regalo

            if (ParametrosGenerales.AplicaCertificadoRegalo && CnxValtanexCentral)
            {
                btnCertificado.Visible = true;
            }
            else
            {
                btnCertificado.Visible = false;
            }

            #endregion

            #region Cupón de Promoción

            if (ParametrosGenerales.AplicaCuponesPromocion && listaMinutasLin.Count()>0)
            {
                btnCupon.Visible = true;
            }
            else
            {
                btnCupon.Visible = false;
            }

            #endregion

            #region Descuento

            if (listaMinutasLin.Count() > 0)
            {
                btnDescuento.Visible = true;
            }
            else
            {
                btnDescuento.Visible = false;
            }

            #endregion

            if (!btnClienteEstrella.Visible && !btnEmpleado.Visible && !btnNotificar.Visible && !btnCertificado.Visible && !btnDescuento.Visible)
            {
                frmAgregarEmpaques = new FrmAgregarEmpaques();
                this.Hide();
                frmAgregarEmpaques.Show();
            }

            #endregion
        }
        private void btnNotificar_Click(object sender, EventArgs e)
        {
            FrmNotificacionSms frm = new FrmNotificacionSms();
            frm.Sala = DocumentoVenta.Sala;
            frm.Mesa = DocumentoVenta.Mesa;
            frm.CodCliente = DocumentoVenta.CodCliente;
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }

        private void btnCertificado2_Click(object sender, EventArgs e)
        {
            FrmAsociacionCertificadoRegalo frmAsociacionCertificadoRegalo = new FrmAsociacionCertificadoRegalo();
            frmAsociacionCertificadoRegalo.DocumentoVenta = DocumentoVenta;
            frmAsociacionCertificadoRegalo.RutaXML = RutaXML;
            frmAsociacionCertificadoRegalo.Sala = DocumentoVenta.Sala;
            frmAsociacionCertificadoRegalo.Mesa = DocumentoVenta.Mesa;
            frmAsociacionCertificadoRegalo.CodCliente = DocumentoVenta.CodCliente;
            frmAsociacionCertificadoRegalo.ShowDialog();
        }

        private void btnCertificado_Click(object sender, EventArgs e)
        {
            FrmAsociacionCertificadoRegalo frmAsociacionCertificadoRegalo = new FrmAsociacionCertificadoRegalo();
            frmAsociacionCertificadoRegalo.DocumentoVenta = DocumentoVenta;
            frmAsociacionCertificadoRegalo.RutaXML = RutaXML;
            frmAsociacionCertificadoRegalo.Sala = DocumentoVenta.Sala;
            frmAsociacionCertificadoRegalo.Mesa = DocumentoVenta.Mesa;
            frmAsociacionCertificadoRegalo.CodCliente = DocumentoVenta.CodCliente;
            frmAsociacionCertificadoRegalo.SucursalValtanex = this.SucursalValtanex;
            this.Hide();            
            frmAsociacionCertificadoRegalo.ShowDialog();
            this.Show();

        }

        private void btnDescuento_Click(object sender, EventArgs e)
        {
            FrmListadoDescuentos frm = new FrmListadoDescuentos();
            frm.DocumentoVenta = DocumentoVenta;
            frm.RutaXML = RutaXML;
            frm.Sala = DocumentoVenta.Sala;
            frm.Mesa = DocumentoVenta.Mesa;
            frm.CodCliente = DocumentoVenta.CodCliente;
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Test");
        }

        private void btnCupon_Click(object sender, EventArgs e)
        {
            FrmAsociacionCupon frm = new FrmAsociacionCupon();
            frm.DocumentoVenta = DocumentoVenta;
            frm.RutaXML = RutaXML;
            frm.Sala = DocumentoVenta.Sala;
            frm.Mesa = DocumentoVenta.Mesa;
            frm.CodCliente = DocumentoVenta.CodCliente;
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }
    }
}

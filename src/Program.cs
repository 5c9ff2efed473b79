using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZalleVel.Controllers;
using ZalleVel.Forms;
using ZalleVel.Models;
using ZalleVel.Utils;

namespace ZalleVel
{
    /// <summary>
    /// Inicio del complemento: el POS lo ejecuta con la carpeta del POS como directorio de trabajo y
    /// la operación (nombre o número de SObjectTypes) como primer argumento.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Init.Instance().InitializeComponent();

                string operacion = args.Length > 0 ? args[0] : string.Empty;
                Form frm = CrearFormulario(operacion);
                if (frm == null)
                {
                    MetodosGenerales.MensajeAdvertencia("La operación '" + operacion + "' no está disponible.");
                    return;
                }

                Application.Run(frm);
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
            }
        }

        /// <summary>
        /// Método que crea el formulario de la operación indicada.
        /// </summary>
        /// <param name="pOperacion">Nombre o número de la operación</param>
        /// <returns>Formulario de la operación, null si no está disponible</returns>
        public static Form CrearFormulario(string pOperacion)
        {
            SObjectTypes operacion;
            if (!Enum.TryParse(pOperacion, out operacion) || !Enum.IsDefined(typeof(SObjectTypes), operacion))
            {
                return null;
            }

            switch (operacion)
            {
                case SObjectTypes.oTotalizar:
                    return new FrmMenuTotalizar();
                case SObjectTypes.oGuardarDocumentoVenta:
                case SObjectTypes.oProcesar:
                    return new FrmProcesarDocumentoVenta();
                case SObjectTypes.oActivarMembresia:
                    return new FrmActivacionLealtad();
                case SObjectTypes.oHerramientas:
                    return new FrmMenuHerramientas();
                case SObjectTypes.oGuardarDocumento:
                    return new FrmGuardarDocumento();
                case SObjectTypes.oCorte:
                    return new FrmCorteCaja();
                case SObjectTypes.oCorteImpresion:
                    var arqueo = MetodosGenerales.XMLToEntity<DocumentoVenta>(File.ReadAllText(ParametrosGenerales.RutaXMLArqueo), "doc");
                    var lstArqueos = new List<Arqueos>();
                    new CtrlArqueos().Obtener(arqueo.TipoArqueo, arqueo.Caja, arqueo.Z, arqueo.CodVendedor, ref lstArqueos);
                    return new FrmCorteCaja { Reimpresion = true, lstArqueos = lstArqueos };
                default:
                    return null;
            }
        }
    }
}

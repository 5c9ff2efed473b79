using System;
using System.Collections.Generic;
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace ZalleVel.Controllers
{
    public class CtrlCupon
    {
        public static SqlDatabase sqlDatabase;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public CtrlCupon()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Método que inserta el cupón en la minuta y realiza la validación
        /// </summary>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <param name="pCupon">Identificador del Cupón</param>
        /// <param name="pValidaciones">Validaciones</param>
        /// <returns>Resultado de Validación</returns>
        public bool Insertar(DocumentoVenta pDocumentoVenta, string pCupon, ref List<Validaciones> pValidaciones)
        {
            try
            {
                pValidaciones = new List<Validaciones>();
                using(var dr = sqlDatabase.ExecuteReader(
                    "SP_INSERTARMINUTACUPON",
                    pDocumentoVenta.Sala,
                    pDocumentoVenta.Mesa,
                    pDocumentoVenta.CodCliente,
                    pCupon
                    ))
                {
                    pValidaciones = MetodosGenerales.GetEntityList<Validaciones>(dr);
                    dr.Close();
                }
                return pValidaciones[0].Resultado;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false);
                return false;
            }
        }
    }
}

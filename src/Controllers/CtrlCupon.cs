/*
 * Adds a coupon to an open order identified by Sala, Mesa and CodCliente, and hands the validation
 * rows returned by the stored procedure back through a ref list. Success is judged from the first
 * row only.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ZalleVel.Controllers
{
    public class CtrlCupon
    {
        public static SqlDatabase sqlDatabase;
        public CtrlCupon()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Inserta un cupón en la minuta
        /// </summary>
        /// <param name="pDocumentoVenta">Modelo Documento de Venta</param>
        /// <param name="pCupon">Cupón</param>
        /// <param name="pValidaciones">Lista de validaciones devueltas</param>
        /// <returns>Resultado de la primera validación</returns>
        public bool Insertar(DocumentoVenta pDocumentoVenta, string pCupon, ref List<Validaciones> pValidaciones)
        {
            try
            {
                // The caller's list is replaced before the query runs, so after a failure it holds
                // this empty list rather than what was passed in.
                pValidaciones = new List<Validaciones>();
                using (IDataReader dr = sqlDatabase.ExecuteReader("SP_INSERTARMINUTACUPON",
                                                     pDocumentoVenta.Sala,
                                                     pDocumentoVenta.Mesa,
                                                     pDocumentoVenta.CodCliente,
                                                     pCupon))
                {
                    pValidaciones = MetodosGenerales.GetEntityList<Validaciones>(dr);
                    dr.Close();
                }

                // Only the first row's Resultado decides the return value. If the procedure
                // returns no rows, indexing throws, the catch shows the message, and false is
                // returned with an empty pValidaciones.
                return pValidaciones[0].Resultado;
            }
            catch (Exception e)
            {
                MetodosGenerales.MensajeError(e.Message, false, null);
                return false;
            }
        }
    }
}

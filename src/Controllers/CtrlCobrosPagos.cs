/*
 * Reads collections and payments for a date and cash register through a stored procedure. The
 * blocking read runs inside Task.Run so a form can await it, and values go to the procedure by
 * position in the order the method takes them.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalleVel.Controllers
{
    /// <summary>
    /// Controlador de cobros y pagos
    /// </summary>
    public class CtrlCobrosPagos
    {
        public static SqlDatabase sqlDatabase;
        public CtrlCobrosPagos()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Obtiene una lista de cobros y pagos
        /// </summary>
        /// <param name="pFecha">Fecha</param>
        /// <param name="pCaja">Caja</param>
        /// <param name="pCodigo">Código</param>
        /// <param name="pNumero">Número</param>
        /// <returns>Lista de cobros y pagos</returns>
        public async Task<List<CobrosPagos>> ObtenerAsync(DateTime pFecha, short pCaja, short pCodigo = 0, int pNumero = 0)
        {
            List<CobrosPagos> lst = new List<CobrosPagos>();
            await Task.Run(() => 
            {
                try
                {
                    // pCodigo and pNumero default to 0 and are always sent, so callers that omit
                    // them pass 0 and the procedure decides what that selects. Errors are shown
                    // through MensajeError and leave the list empty.
                    using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCOBROSPAGOS", pFecha, pCaja, pCodigo, pNumero))
                    {
                        lst = MetodosGenerales.GetEntityList<CobrosPagos>(dr);
                        dr.Close();
                    }
                }
                catch (Exception e)
                {
                    MetodosGenerales.MensajeError(e.Message, false, null);
                } 
            });
                
            return lst;
        }
    }
}

/*
 * Looks up a discount coupon by code, FO and date through a stored procedure, run inside Task.Run
 * so a form can await it.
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
    public class CtrlCuponesDescuento
    {
        public static SqlDatabase sqlDatabase;
        public CtrlCuponesDescuento()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Metodo Obtener un cupon de descuento
        /// </summary>
        /// <param name="pCodigo">Código del cupón</param>
        /// <param name="pFO">FO</param>
        /// <param name="pFecha">Fecha</param>
        /// <returns>Lista de cupones de descuento</returns>
        public async Task<List<CuponDescuento>> ObtenerAsync(string pCodigo, int pFO, DateTime pFecha)
        {
            List<CuponDescuento> lst = new List<CuponDescuento>();
            await Task.Run(() =>
            {
                try
                {
                    // Values go to the procedure in the order code, FO, date. Any failure is shown
                    // and yields the empty list.
                    using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCUPONDESCUENTO", pCodigo, pFO, pFecha))
                    {
                        lst = MetodosGenerales.GetEntityList<CuponDescuento>(dr);
                        dr.Close();
                    }
                }
                catch (Exception e)
                {
                    MetodosGenerales.MensajeError(e.Message);
                }
            });
            return lst;
            
        }
    }
}

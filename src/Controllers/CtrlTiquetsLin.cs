/*
 * Reads the TiquetsLinGratis lines of one ticket through SP_OBTENERTIQUETSLINGRATIS, identified by
 * pFO, pSerie, pNumero and pN. Two methods run the same query: one blocks the caller, the other
 * runs inside Task.Run to be awaited. Neither throws on query errors; both show the message and
 * return whatever list they hold. Each constructor call replaces the static SqlDatabase shared by
 * all instances.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlTiquetsLin
    {
        public static SqlDatabase sqlDatabase;

        public CtrlTiquetsLin()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// The four arguments bind to the procedure by position. An empty list means either no
        /// lines or a reported failure.
        /// </summary>
        public List<TiquetsLinGratis> ObtenerGratis(int pFO, string pSerie, int pNumero, string pN)
        {
            List<TiquetsLinGratis> lstGratis = new List<TiquetsLinGratis>();
            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERTIQUETSLINGRATIS", pFO, pSerie, pNumero, pN))
                {
                    lstGratis = MetodosGenerales.GetEntityList<TiquetsLinGratis>(drd);
                    drd.Close();
                }

                return lstGratis;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return lstGratis;
            }
        }

        /// <summary>
        /// Runs the same query as ObtenerGratis on a thread-pool task. The list is replaced inside
        /// the task only on success, so a failure returns the initial empty list.
        /// </summary>
        public async Task<List<TiquetsLinGratis>> ObtenerGratisAsync(int pFO, string pSerie, int pNumero, string pN)
        {
            List<TiquetsLinGratis> tiquetsLins = new List<TiquetsLinGratis>();
            await Task.Run(() =>
            {
                try
                {
                    using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERTIQUETSLINGRATIS", pFO, pSerie, pNumero, pN))
                    {
                        tiquetsLins = MetodosGenerales.GetEntityList<TiquetsLinGratis>(drd);
                        drd.Close();
                    }
                }
                catch (Exception ex)
                {
                    MetodosGenerales.MensajeError(ex.Message);
                }
            });

            return tiquetsLins;
        }
    }
}

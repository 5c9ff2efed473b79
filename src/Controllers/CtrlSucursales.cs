/*
 * Fetches Sucursales rows for one pFO value through SP_OBTENERSUCURSAL, running the blocking
 * reader inside Task.Run. Each constructor call replaces the static SqlDatabase shared by all
 * instances.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlSucursales
    {
        public static SqlDatabase sqlDatabase;

        public CtrlSucursales()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Query errors are shown inside the task and not rethrown, so the returned list stays
        /// empty both on failure and when no rows match.
        /// </summary>
        public async Task<List<Sucursales>> ObtenerAsync(int pFO)
        {
            List<Sucursales> lst = new List<Sucursales>();

            await Task.Run(() =>
            {
                try
                {
                    using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERSUCURSAL", pFO))
                    {
                        lst = MetodosGenerales.GetEntityList<Sucursales>(drd);
                        drd.Close();
                    }
                }
                catch (Exception ex)
                {
                    MetodosGenerales.MensajeError(ex.Message);
                }
            });

            return lst;
        }
    }
}

/*
 * Fetches SucursalValtanex rows for one pFO value through SP_OBTENERSUCURSALVALTANEX. The blocking
 * reader runs inside Task.Run, so the awaiting caller is not held while it works. Each constructor
 * call replaces the static SqlDatabase shared by all instances.
 */
using ZalleVel.DTOs;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlSucursalValtanex
    {
        public static SqlDatabase sqlDatabase;

        public CtrlSucursalValtanex()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Query errors are caught inside the task and shown as a message, so they do not reach the
        /// caller. An empty list can therefore mean no rows or a reported failure.
        /// </summary>
        public async Task<List<SucursalValtanex>> ObtenerAsync(int pFO)
        {
            List<SucursalValtanex> lst = new List<SucursalValtanex>();

            await Task.Run(() =>
            {
                try
                {
                    using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERSUCURSALVALTANEX", pFO))
                    {
                        lst = MetodosGenerales.GetEntityList<SucursalValtanex>(drd);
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

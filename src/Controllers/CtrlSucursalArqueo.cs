/*
 * Loads every SucursalArqueo row returned by SP_OBTENERSUCURSALARQUEO, which takes no arguments,
 * into a ref list. Each constructor call replaces the static SqlDatabase shared by all instances.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlSucursalArqueo
    {
        public static SqlDatabase sqlDatabase;

        public CtrlSucursalArqueo()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Returns true only when at least one row comes back; an empty result and a failure both
        /// return false, and a failure shows its message first.
        /// </summary>
        public bool Obtener(ref List<SucursalArqueo> pSucursalArqueos)
        {
            try
            {
                pSucursalArqueos = new List<SucursalArqueo>();
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERSUCURSALARQUEO"))
                {
                    pSucursalArqueos = MetodosGenerales.GetEntityList<SucursalArqueo>(drd);
                    drd.Close();
                }

                if (pSucursalArqueos.Count <= 0) return false;
                return true;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return false;
            }
        }
    }
}

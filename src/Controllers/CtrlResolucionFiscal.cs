/*
 * Reads fiscal resolution rows for one pair of values through SP_OBTENERRESOLUCIONFISCAL on the
 * SQL Server database and hands them back through a ref list, with a boolean for the outcome. Each
 * constructor call replaces the static SqlDatabase shared by all instances.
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
    public class CtrlResolucionFiscal
    {
        public static SqlDatabase sqlDatabase;

        public CtrlResolucionFiscal()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// pFo and pCaja bind to the procedure's parameters by position. False means either no
        /// rows, or an exception whose message has already been shown.
        /// </summary>
        public bool Obtener(int pFo, int pCaja, ref List<ResolucionFiscal> pResolucionFiscal)
        {
            try
            {
                pResolucionFiscal = new List<ResolucionFiscal>();
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERRESOLUCIONFISCAL", pFo, pCaja))
                {
                    pResolucionFiscal = MetodosGenerales.GetEntityList<ResolucionFiscal>(drd);
                    drd.Close();
                }

                if (pResolucionFiscal.Count <= 0) return false;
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

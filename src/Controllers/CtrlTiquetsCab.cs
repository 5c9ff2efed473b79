/*
 * Reads sales headers within a date range through SP_OBTENERVENTAPUNTOSINICIALES and runs
 * SP_PROCESARANULACIONES as a single scalar call. Each constructor call replaces the static
 * SqlDatabase shared by all instances.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlTiquetsCab
    {
        public static SqlDatabase sqlDatabase;

        public CtrlTiquetsCab()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Always returns a list: it is empty when nothing matches or when the query failed and its
        /// message was shown.
        /// </summary>
        public List<TiquetsCab> ObtenerPuntosIniciales(DateTime pFechaInicial, DateTime pFechaFinal)
        {
            List<TiquetsCab> lstPuntosIniciales = new List<TiquetsCab>();
            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERVENTAPUNTOSINICIALES", pFechaInicial, pFechaFinal))
                {
                    lstPuntosIniciales = MetodosGenerales.GetEntityList<TiquetsCab>(drd);
                    drd.Close();
                }

                return lstPuntosIniciales;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return lstPuntosIniciales;
            }
        }

        /// <summary>
        /// Returns the first column of the first row cast to int; exceptions and a scalar of
        /// another type propagate to the caller.
        /// </summary>
        public int ProcesarAnulaciones()
        {
            return (int)sqlDatabase.ExecuteScalar("SP_PROCESARANULACIONES");
        }
    }
}

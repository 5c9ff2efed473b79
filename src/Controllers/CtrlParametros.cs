/*
 * Loads parameter rows by running a stored procedure with an abbreviation and mapping the result
 * into Parametros entities. The constructor sets the shared connection, so an instance must be
 * created before Obtener runs.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlParametros
    {
        /// <summary>
        /// Static, so every new instance replaces the connection used by all instances.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        public CtrlParametros()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public bool Obtener(string pAbreviado, ref List<Parametros> pParametros)
        {
            try
            {
                // Gives the caller an empty list instead of a stale one if the query throws.
                pParametros = new List<Parametros>();

                using (IDataReader parametrosReader = sqlDatabase.ExecuteReader("SP_OBTENERPARAMETROS", pAbreviado))
                {
                    pParametros = MetodosGenerales.GetEntityList<Parametros>(parametrosReader);
                    parametrosReader.Close();
                }

                // An empty result counts as failure, after informing the user.
                if (pParametros.Count <= 0)
                {
                    MetodosGenerales.MensajeInformacion("Parametrizacion no encontrada, contacte al departamento de TI.");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any error is shown to the user and reported only through the false return.
                MetodosGenerales.MensajeError(ex.Message);
                return false;
            }
        }
    }
}

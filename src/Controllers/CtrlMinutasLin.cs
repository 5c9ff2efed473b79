/*
 * Reads the lines of an open ticket keyed by Sala, Mesa and CodCliente through two stored
 * procedures. One returns the rows of SP_OBTENERMINUTASLIN and the other the rows of
 * SP_OBTENERAPLICADESCUENTO. Both map the rows into MinutasLin, show any error through
 * MetodosGenerales.MensajeError and then return an empty list.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace ZalleVel.Controllers
{
    public class CtrlMinutasLin
    {
        #region Miembros

        /// <summary>
        /// Static and shared; each constructor call replaces it with a new SqlDatabase for
        /// StrCnxDRADEVO.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        #endregion

        #region Constructor

        public CtrlMinutasLin()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns the rows of SP_OBTENERAPLICADESCUENTO for the ticket, mapped into the same
        /// MinutasLin type that Obtener uses. The three key values are passed by position, so their
        /// order must follow the procedure's parameters.
        /// </summary>
        public List<MinutasLin> ObtenerAplicaDescuento(int pSala, int pMesa, int pCodCliente)
        {
            List<MinutasLin> lst = new List<MinutasLin>();

            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERAPLICADESCUENTO",
                                                                    pSala,
                                                                    pMesa,
                                                                    pCodCliente
                                                                    ))
                {
                    lst = MetodosGenerales.GetEntityList<MinutasLin>(drd);
                    drd.Close();
                }

                return lst;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return lst;
            }
        }

        /// <summary>
        /// Returns the full line list for the ticket. An error is shown to the user and the empty
        /// list is returned, so the caller sees failure and no rows alike.
        /// </summary>
        public List<MinutasLin> Obtener(int pSala, int pMesa, int pCodCliente)
        {
            List<MinutasLin> lst = new List<MinutasLin>();

            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMINUTASLIN",
                                                                    pSala,
                                                                    pMesa,
                                                                    pCodCliente
                                                                    ))
                {
                    lst = MetodosGenerales.GetEntityList<MinutasLin>(drd);
                    drd.Close();
                }

                return lst;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return lst;
            }
        }

        #endregion
    }
}

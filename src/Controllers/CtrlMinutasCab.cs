/*
 * Reads the header of an open ticket and checks whether the ticket meets the billing requirements.
 * Both reads are keyed by Sala, Mesa and CodCliente and go through stored procedures on the
 * StrCnxDRADEVO connection. An error in either read is shown with MetodosGenerales.MensajeError, and
 * an empty list is returned in place of the rows.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlMinutasCab
    {
        #region Miembros

        /// <summary>
        /// Static, so every instance uses whichever SqlDatabase the most recent constructor call
        /// created.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        #endregion

        #region Constructor

        public CtrlMinutasCab()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns the header rows for the ticket. On error the user sees the message and the
        /// caller gets the empty list, which looks the same as a ticket with no header.
        /// </summary>
        public List<MinutasCab> Obtener(int pSala, int pMesa, int pCodCliente)
        {
            List<MinutasCab> lst = new List<MinutasCab>();

            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMINUTACAB",
                                                                    pSala,
                                                                    pMesa,
                                                                    pCodCliente
                                                                    ))
                {
                    lst = MetodosGenerales.GetEntityList<MinutasCab>(drd);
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
        /// Runs SP_VERIFICARREQUISITOSFACTURACION on the thread pool and maps its rows to Mensajes.
        /// An empty list comes back both when the procedure returns no rows and after an error has
        /// been shown.
        /// </summary>
        public async Task<List<Mensajes>> ValidarRequisitosFacturacion(int pSala, int pMesa, int pCodCliente)
        {
            List<Mensajes> mensajes = new List<Mensajes>();

            await Task.Run(() =>
            {
                try
                {
                    using (IDataReader drd = sqlDatabase.ExecuteReader("SP_VERIFICARREQUISITOSFACTURACION",
                                                                       pSala,
                                                                       pMesa,
                                                                       pCodCliente
                                                                       ))
                    {
                        mensajes = MetodosGenerales.GetEntityList<Mensajes>(drd);
                        drd.Close();
                    }
                }
                catch (Exception ex)
                {
                    MetodosGenerales.MensajeError(ex.Message);
                }
            });

            return mensajes;
        }

        #endregion
    }
}

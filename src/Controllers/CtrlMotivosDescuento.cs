/*
 * Lists discount reasons and applies a chosen one to an open ticket keyed by Sala, Mesa and
 * CodCliente, both through stored procedures on the StrCnxDRADEVO connection. The list read shows
 * errors as a warning and returns an empty list. Applying runs on the thread pool and lets
 * exceptions reach the awaiting caller.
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
    public class CtrlMotivosDescuento
    {
        #region Miembros

        public static SqlDatabase sqlDatabase;

        #endregion

        #region Constructor

        public CtrlMotivosDescuento()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Takes no parameters. Errors go through MensajeAdvertencia rather than the MensajeError
        /// used by the other readers, and then the empty list is returned.
        /// </summary>
        public List<MotivosDescuento> Obtener()
        {
            List<MotivosDescuento> lst = new List<MotivosDescuento>();

            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMOTIVOSDESCUENTO"))
                {
                    lst = MetodosGenerales.GetEntityList<MotivosDescuento>(drd);
                    drd.Close();
                }

                return lst;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeAdvertencia(ex.Message);
                return lst;
            }
        }

        /// <summary>
        /// Passes the ticket key and the reason id by position. The row count from ExecuteNonQuery
        /// is discarded, so the caller learns only whether an exception occurred.
        /// </summary>
        public async Task AplicarAsync(DocumentoVenta pDocumentoVenta, int pIdMotivoDto)
        {
            await Task.Run(() =>
            {
                sqlDatabase.ExecuteNonQuery("SP_APLICARDESCUENTOMINUTASCAB",
                                             pDocumentoVenta.Sala,
                                             pDocumentoVenta.Mesa,
                                             pDocumentoVenta.CodCliente,
                                             pIdMotivoDto
                                             );
            });
        }

        #endregion
    }
}

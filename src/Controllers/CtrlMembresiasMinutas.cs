/*
 * Reads and writes the link between a loyalty membership and a sale through stored procedures on
 * the StrCnxDRADEVO connection. A membership is inserted against an open ticket keyed by Sala, Mesa
 * and CodCliente and read back by that same key. Later it is read and processed against a document
 * keyed by FO, Serie, Numero and N, with a points amount and an optional promotion. The reads come
 * in sync and async pairs that run the same procedure, and the async ones only move the blocking
 * call onto the thread pool with Task.Run. Writes let exceptions reach the caller, while reads
 * return an empty list on error.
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
    public class CtrlMembresiasMinutas
    {
        #region Miembros

        /// <summary>
        /// Static, so all instances share it; each new instance overwrites it with a fresh
        /// SqlDatabase built from the same connection string.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        #endregion

        #region Constructor

        public CtrlMembresiasMinutas()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        #endregion

        #region Métodos Públicos

        public async Task<int> InsertarAsync(MembresiasAPI pMembresia, DocumentoVenta pDocumentoVenta, string pTokenCanje)
        {
            int respuesta = 0;

            await Task.Run(() =>
            {
                // Enterprise Library assigns these values to the procedure's parameters by
                // position, so their order must follow the procedure's declaration. The first
                // column of the first row is cast straight to int. A null or non-int result
                // throws, and with no catch here the exception reaches the awaiting caller.
                respuesta = (int) sqlDatabase.ExecuteScalar("SP_INSERTARMEMBRESIAMINUTA",
                                                            pDocumentoVenta.Sala,
                                                            pDocumentoVenta.Mesa,
                                                            pDocumentoVenta.CodCliente,
                                                            pMembresia.IdCliente,
                                                            pMembresia.Dui,
                                                            pMembresia.Membresia,
                                                            pTokenCanje,
                                                            pMembresia.SaldoPuntos,
                                                            pMembresia.SaldoDinero
                                                            );
            });

            return respuesta;
        }


        /// <summary>
        /// Reads the memberships recorded for the open ticket keyed by Sala, Mesa and CodCliente.
        /// Any error is swallowed and the still-empty list is returned, so a failure looks the same
        /// as no rows.
        /// </summary>
        public List<MembresiasMinutas> Obtener(DocumentoVenta pDocumentoVenta)
        {
            List<MembresiasMinutas> lst = new List<MembresiasMinutas>();

            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMEMBRESIAMINUTA",
                                                                   pDocumentoVenta.Sala,
                                                                   pDocumentoVenta.Mesa,
                                                                   pDocumentoVenta.CodCliente
                                                                   ))
                {
                    lst = MetodosGenerales.GetEntityList<MembresiasMinutas>(drd);
                    drd.Close();
                }

                return lst;
            }
            catch (Exception)
            {
                return lst;
            }
        }


        /// <summary>
        /// Runs the same procedure and key as Obtener on the thread pool. The lambda captures lst
        /// and reassigns it, which is why the task is awaited before lst is returned. On error the
        /// empty list comes back and no message is shown.
        /// </summary>
        public async Task<List<MembresiasMinutas>> ObtenerAsync(DocumentoVenta pDocumentoVenta)
        {
            List<MembresiasMinutas> lst = new List<MembresiasMinutas>();

            await Task.Run(() =>
            {
                try
                {
                    using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMEMBRESIAMINUTA",
                                                                       pDocumentoVenta.Sala,
                                                                       pDocumentoVenta.Mesa,
                                                                       pDocumentoVenta.CodCliente
                                                                       ))
                    {
                        lst = MetodosGenerales.GetEntityList<MembresiasMinutas>(drd);
                        drd.Close();
                    }
                }
                catch (Exception)
                {

                }
            });

            return lst;
        }


        /// <summary>
        /// Reads memberships keyed by the document's FO, Serie, Numero and N rather than by Sala,
        /// Mesa and CodCliente. Errors silently yield the empty list.
        /// </summary>
        public List<MembresiasMinutas> ObtenerTiquet(DocumentoVenta pDocumentoVenta)
        {
            List<MembresiasMinutas> lst = new List<MembresiasMinutas>();

            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMEMBRESIAMINUTATIQUET",
                                                                   pDocumentoVenta.FO,
                                                                   pDocumentoVenta.Serie,
                                                                   pDocumentoVenta.Numero,
                                                                   pDocumentoVenta.N
                                                                   ))
                {
                    lst = MetodosGenerales.GetEntityList<MembresiasMinutas>(drd);
                    drd.Close();
                }

                return lst;
            }
            catch (Exception)
            {
                return lst;
            }
        }


        /// <summary>
        /// Async twin of ObtenerTiquet. Unlike ObtenerAsync, it passes the exception text to
        /// MetodosGenerales.MensajeError before returning the empty list.
        /// </summary>
        public async Task<List<MembresiasMinutas>> ObtenerTiquetAsync(DocumentoVenta pDocumentoVenta)
        {
            List<MembresiasMinutas> lst = new List<MembresiasMinutas>();

            await Task.Run(() =>
            {
                try
                {
                    using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMEMBRESIAMINUTATIQUET",
                                                                       pDocumentoVenta.FO,
                                                                       pDocumentoVenta.Serie,
                                                                       pDocumentoVenta.Numero,
                                                                       pDocumentoVenta.N
                                                                       ))
                    {
                        lst = MetodosGenerales.GetEntityList<MembresiasMinutas>(drd);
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


        /// <summary>
        /// Processes a membership against the document keyed by FO, Serie, Numero and N, passing
        /// client, membership, promotion id and points amount in that positional order.
        /// pIdPromocion is null when the caller gives no promotion. Returns whatever
        /// ExecuteNonQuery reports for the procedure, and exceptions reach the caller.
        /// </summary>
        public async Task<int> ProcesarAsync(MembresiasMinutas pMembresiaMinutas, DocumentoVenta pDocumentoVenta, int? pIdPromocion = null)
        {
            int respuesta = 0;

            await Task.Run(() =>
            {
                respuesta = sqlDatabase.ExecuteNonQuery("SP_PROCESARMEMBRESIAMINUTA",
                                                        pDocumentoVenta.FO,
                                                        pDocumentoVenta.Serie,
                                                        pDocumentoVenta.Numero,
                                                        pDocumentoVenta.N,
                                                        pMembresiaMinutas.IdCliente,
                                                        pMembresiaMinutas.Membresia,
                                                        pIdPromocion,
                                                        pMembresiaMinutas.MontoPuntos
                                                        );
            });

            return respuesta;
        }

        #endregion
    }
}

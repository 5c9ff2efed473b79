/*
 * Stores gift certificates against open orders and issued receipts in the point-of-sale SQL Server
 * database through stored procedures: it inserts them, reads them back, marks them processed and
 * cancels them. An order is identified by the DocumentoVenta's Sala, Mesa and CodCliente, and a
 * receipt by its FO, Serie, Numero and N. Each call therefore needs a DocumentoVenta with the
 * matching set of keys filled. Most operations have a blocking method and an async twin that runs
 * the same blocking call inside Task.Run, so a Windows Forms caller can await it without freezing
 * the UI thread. Every method uses the one static SqlDatabase built in the constructor, so an
 * instance must be created before any call.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalleVel.Controllers
{
    /// <summary>
    /// Controlador de certificados de regalo en minutas y tiquets
    /// </summary>
    public class CtrlCertificadosRegaloMinutas
    {
        /// <summary>
        /// Static, so every instance of this class shares it. Each new instance replaces it with a
        /// fresh SqlDatabase on the same connection string, and it is null until the first instance
        /// is created.
        /// </summary>
        public static SqlDatabase sqlDatabase;
        public CtrlCertificadosRegaloMinutas()
        {
            // Only the connection string is kept here; Enterprise Library opens a connection for
            // each command and releases it when the command or reader is done.
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Inserta un registro FACTURA o BOLETA en minutas
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Modelo de Certificado de regalo</param>
        /// <param name="pDocumentoVenta">Modelo Documento de Venta</param>
        /// <returns>Código de Respuesta</returns>
        public int InsertarMinuta(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            // Enterprise Library discovers the procedure's parameter list from the database and
            // assigns these values by position. The argument order must therefore follow the
            // procedure's declaration: Sala, Mesa, CodCliente, then certificate id, transaction
            // type, amount and remaining balance.
            int respuesta = sqlDatabase.ExecuteNonQuery("SP_INSERTARCERTIFICADOREGALOMINUTA",
                                                             pDocumentoVenta.Sala,
                                                             pDocumentoVenta.Mesa,
                                                             pDocumentoVenta.CodCliente,
                                                             pCertificadoRegaloMinutas.IdCertificadoRegalo,
                                                             pCertificadoRegaloMinutas.IdTipoTransaccion,
                                                             pCertificadoRegaloMinutas.Monto,
                                                             pCertificadoRegaloMinutas.Saldo);
            // This is the affected-row count reported by ExecuteNonQuery. Database errors are not
            // caught and reach the caller as exceptions.
            return respuesta;
        }

        /// <summary>
        /// Inserta un registro FACTURA o BOLETA en minutas
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Modelo de Certificado de regalo</param>
        /// <param name="pDocumentoVenta">Modelo Documento de Venta</param>
        /// <returns>Código de Respuesta</returns>
        public async Task<int> InsertarMinutaAsync(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            int respuesta = 0;
            // The blocking insert runs on a thread-pool thread and passes its result out through
            // the captured local. Any exception thrown inside is rethrown at this await.
            await Task.Run(() =>
            {
                respuesta = sqlDatabase.ExecuteNonQuery("SP_INSERTARCERTIFICADOREGALOMINUTA",
                                                                 pDocumentoVenta.Sala,
                                                                 pDocumentoVenta.Mesa,
                                                                 pDocumentoVenta.CodCliente,
                                                                 pCertificadoRegaloMinutas.IdCertificadoRegalo,
                                                                 pCertificadoRegaloMinutas.IdTipoTransaccion,
                                                                 pCertificadoRegaloMinutas.Monto,
                                                                 pCertificadoRegaloMinutas.Saldo);
            });
            // Reached only after the task finishes, so it holds the procedure's row count; if the
            // call failed, the exception has already left the method.
            return respuesta;
        }

        /// <summary>
        /// Inserta un certificado de regalo en el tiquet
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Modelo de Certificado de regalo</param>
        /// <param name="pDocumentoVenta">Modelo Documento de Venta</param>
        /// <returns>Código de Respuesta</returns>
        public int InsertarTiquet(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            // Receipt form of the insert: the certificate is tied to FO, Serie, Numero and N
            // instead of the order keys. Only the amount is sent, with no balance, and the values
            // again go by position in that order.
            int respuesta = sqlDatabase.ExecuteNonQuery("SP_INSERTARCERTIFICADOREGALOTIQUET",
                                                                 pDocumentoVenta.FO,
                                                                 pDocumentoVenta.Serie,
                                                                 pDocumentoVenta.Numero,
                                                                 pDocumentoVenta.N,
                                                                 pCertificadoRegaloMinutas.IdCertificadoRegalo,
                                                                 pCertificadoRegaloMinutas.IdTipoTransaccion,
                                                                 pCertificadoRegaloMinutas.Monto);
            // Affected-row count; as with the order insert, errors propagate to the caller.
            return respuesta;
        }

        /// <summary>
        /// Inserta un certificado de regalo en el tiquet
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Modelo de Certificado de regalo</param>
        /// <param name="pDocumentoVenta">Modelo Documento de Venta</param>
        /// <returns>Código de Respuesta</returns>
        public async Task<int> InsertarTiquetAsync(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            int respuesta = 0;
            // Same pattern as InsertarMinutaAsync: the blocking receipt insert runs off the
            // caller's thread, and errors surface at the await.
            await Task.Run(() => 
            {
                respuesta = sqlDatabase.ExecuteNonQuery("SP_INSERTARCERTIFICADOREGALOTIQUET",
                                                                 pDocumentoVenta.FO,
                                                                 pDocumentoVenta.Serie,
                                                                 pDocumentoVenta.Numero,
                                                                 pDocumentoVenta.N,
                                                                 pCertificadoRegaloMinutas.IdCertificadoRegalo,
                                                                 pCertificadoRegaloMinutas.IdTipoTransaccion,
                                                                 pCertificadoRegaloMinutas.Monto);
            });
            
            return respuesta;
        }

        /// <summary>
        /// Obtiene una lista de certificados de regalo de la minuta
        /// </summary>
        /// <param name="pDocumentoVenta">Modelo del documento de venta</param>
        /// <returns>Lista de certificados de regalo</returns>
        public List<CertificadosRegaloMinutas> Obtener(DocumentoVenta pDocumentoVenta)
        {
            // Created before the try so the catch can return it; if the query fails before the
            // reader is mapped, it is still empty.
            List<CertificadosRegaloMinutas> lista = new List<CertificadosRegaloMinutas>();
            try
            {
                // The using block disposes the reader even if mapping throws, and GetEntityList
                // builds one CertificadosRegaloMinutas per returned row.
                using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCERTIFICADOREGALOMINUTA",
                                                                     pDocumentoVenta.Sala,
                                                                     pDocumentoVenta.Mesa,
                                                                     pDocumentoVenta.CodCliente))
                {
                    lista = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                    dr.Close();
                }
                return lista;
            }
            catch (Exception e)
            {
                // The error is shown before the empty list is returned, so a failed lookup is not
                // taken silently for an order with no certificates.
                MetodosGenerales.MensajeError(e.Message, false, null);
                return lista;
            }
            
        }

        /// <summary>
        /// Obtiene una lista de certificados de regalo de la minuta
        /// </summary>
        /// <param name="pDocumentoVenta">Modelo del documento de venta</param>
        /// <returns>Lista de certificados de regalo</returns>
        public async Task<List<CertificadosRegaloMinutas>> ObtenerAsync(DocumentoVenta pDocumentoVenta)
        {
            List<CertificadosRegaloMinutas> lst = new List<CertificadosRegaloMinutas>();
            // Same lookup as Obtener run inside Task.Run; when the query fails the error is shown
            // and lst stays the empty list.
            await Task.Run(() => 
            {
                try
                {
                    using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCERTIFICADOREGALOMINUTA",
                                                                         pDocumentoVenta.Sala,
                                                                         pDocumentoVenta.Mesa,
                                                                         pDocumentoVenta.CodCliente))
                    {
                        lst = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                        dr.Close();
                    }
                }
                catch (Exception e)
                {
                    MetodosGenerales.MensajeError(e.Message, false, null);
                }
            });

            return lst;
        }

        /// <summary>
        /// Obtiene una lista de Certificado de regalo
        /// </summary>
        /// <param name="pDocumentoVenta">Modelo del documento de venta</param>
        /// <returns>Lista de certificado de regalos</returns>
        public List<CertificadosRegaloMinutas> ObtenerTiquet(DocumentoVenta pDocumentoVenta)
        {
            List<CertificadosRegaloMinutas> lista = new List<CertificadosRegaloMinutas>();
            try
            {
                // Receipt lookup keyed by FO, Serie, Numero and N, passed by position in that
                // order.
                using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCERTIFICADOREGALOMINUTATIQUET",
                                                                     pDocumentoVenta.FO,
                                                                     pDocumentoVenta.Serie,
                                                                     pDocumentoVenta.Numero,
                                                                     pDocumentoVenta.N))
                {
                    lista = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                    dr.Close();
                }
                return lista;
            }
            catch (Exception e)
            {
                // As in Obtener, any failure is shown and yields the empty list.
                MetodosGenerales.MensajeError(e.Message, false, null);
                return lista;
            }
        }

        /// <summary>
        /// Obtiene una lista de certificados de regalo del tiquet
        /// </summary>
        /// <param name="pDocumentoVenta">Modelo del documento de venta</param>
        /// <returns>Lista de certificados de regalo del tiquet</returns>
        public async Task<List<CertificadosRegaloMinutas>> ObtenerTiquetAsync(DocumentoVenta pDocumentoVenta)
        {
            List<CertificadosRegaloMinutas> lst = new List<CertificadosRegaloMinutas>();
            // Async twin of ObtenerTiquet; errors are shown and leave lst empty.
            await Task.Run(() =>
            {
                try
                {
                    using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCERTIFICADOREGALOMINUTATIQUET",
                                                                         pDocumentoVenta.FO,
                                                                         pDocumentoVenta.Serie,
                                                                         pDocumentoVenta.Numero,
                                                                         pDocumentoVenta.N))
                    {
                        lst = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                        dr.Close();
                    }
                }
                catch (Exception e)
                {
                    MetodosGenerales.MensajeError(e.Message, false, null);
                }
            });

            return lst;
        }

        /// <summary>
        /// Procesar Certificado Minuta
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Modelo de Certificado Minuta</param>
        /// <returns>Código de Respuesta</returns>
        public int Procesar(CertificadosRegaloMinutas pCertificadoRegaloMinutas)
        {
            // Sends only IdMinuta, IdCertificadoRegalo and IdTipoTransaccion, so IdMinuta must be
            // set on the model before this call; errors are not caught.
            int respuesta = sqlDatabase.ExecuteNonQuery("SP_PROCESARCERTIFICADOREGALOMINUTA",
                                                             pCertificadoRegaloMinutas.IdMinuta,
                                                             pCertificadoRegaloMinutas.IdCertificadoRegalo,
                                                             pCertificadoRegaloMinutas.IdTipoTransaccion);
            return respuesta;
        }

        /// <summary>
        /// Procesar Certificado Minuta
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Modelo de Certificado Minuta</param>
        /// <param name="pDocumentoVenta">Modelo Documento de Venta</param>
        /// <returns>Código de Respuesta</returns>
        public async Task<int> ProcesarAsync(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                // Sends the receipt keys FO, Serie, Numero and N, then the certificate id and
                // transaction type, in that positional order.
                respuesta = sqlDatabase.ExecuteNonQuery("SP_PROCESARCERTIFICADOREGALOMINUTA",
                                                                     pDocumentoVenta.FO,
                                                                     pDocumentoVenta.Serie,
                                                                     pDocumentoVenta.Numero,
                                                                     pDocumentoVenta.N,
                                                                     pCertificadoRegaloMinutas.IdCertificadoRegalo,
                                                                     pCertificadoRegaloMinutas.IdTipoTransaccion);
            });
            // Affected-row count from the procedure; exceptions from inside the task are rethrown
            // at the await.
            return respuesta;
        }

        /// <summary>
        /// Obtiene una lista de anulaciones de certificados de regalo
        /// </summary>
        /// <returns>Lista de certificado de regalos</returns>
        public async Task<List<CertificadosRegaloMinutas>> ObtenerAnulacionesAsync()
        {
            List<CertificadosRegaloMinutas> lst = new List<CertificadosRegaloMinutas>();
            await Task.Run(() =>
            {
                try
                {
                    // The empty array calls the procedure with no parameter values. As in the
                    // lookups above, a failure here is shown through MensajeError before the empty
                    // list is returned.
                    using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCERTIFICADOSREGALOANULACIONES", new object[] { }))
                    {
                        lst = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                        dr.Close();
                    }
                }
                catch (Exception e)
                {
                    MetodosGenerales.MensajeError(e.Message, false, null);
                }
            });
            return lst;
        }

        /// <summary>
        /// Anular Certificado Minuta
        /// </summary>
        /// <param name="pFO, pSerie, pNumero, pN">Datos del tiquet</param>
        /// <param name="pIdCertificadoRegalo">Id del certificado de regalo</param>
        /// <returns>Código de Respuesta</returns>
        public async Task<int> AnularAsync(int? pFO, string pSerie, int? pNumero, string pN, int pIdCertificadoRegalo)
        {
            // This is assigned only inside the task, so callers get either the procedure's value
            // or an exception, never this 0.
            int respuesta = 0;
            await Task.Run(() =>
            {
                // ExecuteScalar returns the first column of the first row the procedure selects,
                // and the cast unboxes it as int. If there is no row, the value is NULL or it has
                // another type, the cast throws and the exception surfaces at the await. The
                // nullable keys let a receipt be identified with missing parts.
                respuesta = (int)sqlDatabase.ExecuteScalar("SP_ANULARCERTIFICADOREGALOMINUTA",
                                                                     pFO,
                                                                     pSerie,
                                                                     pNumero,
                                                                     pN,
                                                                     pIdCertificadoRegalo);
            });
            return respuesta;
        }

        /// <summary>
        /// Anular Certificado Minuta por identificador de minuta
        /// </summary>
        /// <param name="pIdMinuta">Id de la minuta</param>
        /// <param name="pIdCertificadoRegalo">Id del certificado de regalo</param>
        /// <returns>Código de Respuesta</returns>
        public async Task<int> AnularAsync(long pIdMinuta, int pIdCertificadoRegalo)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                respuesta = (int)sqlDatabase.ExecuteScalar
                (
                    "SP_ANULARCERTIFICADOREGALOMINUTA",
                    pIdMinuta,
                    pIdCertificadoRegalo
                );
            });
            return respuesta;
        }

        /// <summary>
        /// Obtiene una lista de TiquetLin
        /// </summary>
        /// <param name="pFO, pSerie, pNumero, pN">Datos del tiquet anulado</param>
        /// <returns>Lista de TiquetLin</returns>
        public async Task<List<TiquetsLin>> ObtenerMinutaLinAsync(int pFO, string pSerie, int pNumero, string pN)
        {
            // Here pFO and pNumero are plain ints, unlike in AnularAsync, so every receipt key
            // must have a value.
            List<TiquetsLin> lst = new List<TiquetsLin>();
            await Task.Run(() =>
            {
                try
                {
                    // Reads the TiquetsLin rows of the receipt given by the four keys. Errors are
                    // shown through MensajeError and leave the list empty.
                    using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCERTIFICADOSREGALOTIQUETLIN",
                                                                                     pFO,
                                                                                     pSerie,
                                                                                     pNumero,
                                                                                     pN))
                    {
                        lst = MetodosGenerales.GetEntityList<TiquetsLin>(dr);
                        dr.Close();
                    }
                }
                catch (Exception e)
                {
                    MetodosGenerales.MensajeError(e.Message, false, null);
                }
            });
            return lst;
            

        }
    }
}

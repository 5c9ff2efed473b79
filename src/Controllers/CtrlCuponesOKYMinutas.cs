/*
 * Records OKY coupons against open orders and reads them back for issued receipts. It also marks
 * them processed and lists and performs their cancellations, all through stored procedures on the
 * SQL Server connection string. Orders are keyed by Sala, Mesa and CodCliente and receipts by FO,
 * Serie, Numero and N, all taken from the DocumentoVenta. Every method is async and runs its
 * blocking call inside Task.Run. Inserts and cancellations read a single scalar result, while
 * processing returns an affected-row count.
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
    /// Controlador de cupones OKY en minutas y tiquets
    /// </summary>
    public class CtrlCuponesOKYMinutas
    {
        /// <summary>
        /// Static and replaced by every new instance, so all instances use the SqlDatabase built
        /// most recently.
        /// </summary>
        public static SqlDatabase sqlDatabase;
        public CtrlCuponesOKYMinutas()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Inserta un registro FACTURA o BOLETA en minutas
        /// </summary>
        /// <param name="pCuponOKYMinutas">Modelo de Cupon OKY</param>
        /// <param name="pDocumentoVenta">Modelo Documento de Venta</param>
        /// <returns>Código de Respuesta</returns>
        public async Task<int> InsertarAsync(CuponesOKYMinutas pCuponOKYMinutas, DocumentoVenta pDocumentoVenta)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                // Unlike the certificate insert, this reads the first column of the first returned
                // row and unboxes it as int. No row or a NULL makes the cast throw, and that
                // exception surfaces at the await. After the order keys, it sends the coupon id,
                // code, name, balance, SKU, transaction type and amount, in that positional order.
                respuesta = (int)sqlDatabase.ExecuteScalar("SP_INSERTARCUPONOKYMINUTA",
                                                               pDocumentoVenta.Sala,
                                                               pDocumentoVenta.Mesa,
                                                               pDocumentoVenta.CodCliente,
                                                               pCuponOKYMinutas.IdCuponOKY,
                                                               pCuponOKYMinutas.Codigo,
                                                               pCuponOKYMinutas.Nombre,
                                                               pCuponOKYMinutas.Saldo,
                                                               pCuponOKYMinutas.SKU,
                                                               pCuponOKYMinutas.IdTipoTransaccion,
                                                               pCuponOKYMinutas.Monto);
            });

            return respuesta;
        }

        /// <summary>
        /// Obtiene una lista de cupones OKY del tiquet
        /// </summary>
        /// <param name="pDocumentoVenta">Modelo del documento de venta</param>
        /// <returns>Lista de cupones OKY del tiquet</returns>
        public async Task<List<CuponesOKYMinutas>> ObtenerTiquetAsync(DocumentoVenta pDocumentoVenta)
        {
            List<CuponesOKYMinutas> lst = new List<CuponesOKYMinutas>();
            await Task.Run(() =>
            {
                try
                {
                    // Reads the coupons of one receipt. Errors are shown through MensajeError, and
                    // the list stays empty.
                    using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCUPONOKYMINUTATIQUET",
                                                                         pDocumentoVenta.FO,
                                                                         pDocumentoVenta.Serie,
                                                                         pDocumentoVenta.Numero,
                                                                         pDocumentoVenta.N))
                    {
                        lst = MetodosGenerales.GetEntityList<CuponesOKYMinutas>(dr);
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
        /// Procesar Cupon OKY Minuta
        /// </summary>
        /// <param name="pCuponesOKYMinutas">Modelo de Cupon OKY Minuta</param>
        /// <param name="pDocumentoVenta">Modelo Documento de Venta</param>
        /// <returns>Código de Respuesta</returns>
        public async Task<int> ProcesarAsync(CuponesOKYMinutas pCuponesOKYMinutas, DocumentoVenta pDocumentoVenta)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                // Sends the receipt keys, then the coupon id and code, transaction type, IdCanje
                // and CodigoConfirmacionCanje, taking the exchange values as they stand on the
                // model. The result is the affected-row count, and errors surface at the await.
                respuesta = sqlDatabase.ExecuteNonQuery("SP_PROCESARCUPONOKYMINUTA",
                                                                     pDocumentoVenta.FO,
                                                                     pDocumentoVenta.Serie,
                                                                     pDocumentoVenta.Numero,
                                                                     pDocumentoVenta.N,
                                                                     pCuponesOKYMinutas.IdCuponOKY,
                                                                     pCuponesOKYMinutas.Codigo,
                                                                     pCuponesOKYMinutas.IdTipoTransaccion,
                                                                     pCuponesOKYMinutas.IdCanje,
                                                                     pCuponesOKYMinutas.CodigoConfirmacionCanje);
            });
            return respuesta;
        }

        /// <summary>
        /// Obtiene una lista de anulaciones de cupones OKY
        /// </summary>
        /// <returns>Lista de cupones OKY</returns>
        public async Task<List<CuponesOKYMinutas>> ObtenerAnulacionesAsync()
        {
            List<CuponesOKYMinutas> lst = new List<CuponesOKYMinutas>();
            await Task.Run(() =>
            {
                try
                {
                    // The empty array sends no parameter values. Errors are shown through
                    // MensajeError and give an empty list.
                    using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCUPONESOKYANULACIONES", new object[] { }))
                    {
                        lst = MetodosGenerales.GetEntityList<CuponesOKYMinutas>(dr);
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
        /// Anular Cupon OKY Minuta
        /// </summary>
        /// <param name="pFO, pSerie, pNumero, pN">Datos del tiquet</param>
        /// <param name="pIdCuponOKY">Id del cupón OKY</param>
        /// <param name="pIdAnulacion">Id de la anulación</param>
        /// <returns>Código de Respuesta</returns>
        public async Task<int> AnularAsync(short? pFO, string pSerie, int? pNumero, string pN, int pIdCuponOKY, string pIdAnulacion)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                // Here pFO is a nullable short, while certificate cancellation takes an int, and
                // pIdAnulacion goes as text after the coupon id. The scalar result is unboxed as
                // int, so no row or a NULL makes the awaited call throw.
                respuesta = (int)sqlDatabase.ExecuteScalar("SP_ANULARCUPONOKYMINUTA",
                                                                     pFO,
                                                                     pSerie,
                                                                     pNumero,
                                                                     pN,
                                                                     pIdCuponOKY,
                                                                     pIdAnulacion);
            });
            return respuesta;
        }
    }
}

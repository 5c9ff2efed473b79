/*
 * Runs stored procedures for one sales document, and every call passes the document's FO, Serie,
 * Numero and N in that order. All instances share the static sqlDatabase, and each constructor
 * call replaces it, so an instance must be built before any method is used. The reading and async
 * methods report an exception through MensajeError and then return an empty list, false or a
 * completed task. Procesar and Abonar have no handler, so their exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlDocumentoVenta
    {
        /// <summary>
        /// Static, so every instance uses whichever connection the most recent constructor created;
        /// until a constructor has run it is null.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public CtrlDocumentoVenta()
        {
            // Replaces the shared field, so instances created earlier also switch to this new
            // connection.
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Método que procesa la factura para que se anulen los cupones descuento
        /// </summary>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        public void Procesar(DocumentoVenta pDocumentoVenta)
        {
            // The values are passed by position to the stored procedure, so their order must match
            // the procedure's parameter order.
            sqlDatabase.ExecuteNonQuery("SP_PROCESARDOCUMENTOVENTA",
                pDocumentoVenta.FO,
                pDocumentoVenta.Serie,
                pDocumentoVenta.Numero,
                pDocumentoVenta.N
            );
        }

        /// <summary>
        /// Método que abona los cupones descuento a la factura
        /// </summary>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        public void Abonar(DocumentoVenta pDocumentoVenta)
        {
            sqlDatabase.ExecuteNonQuery("SP_ABONARDOCUMENTOVENTA",
                pDocumentoVenta.FO,
                pDocumentoVenta.Serie,
                pDocumentoVenta.Numero,
                pDocumentoVenta.N
            );
        }

        /// <summary>
        /// Método que obtiene las formas de pago de una factura
        /// </summary>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Tiquets</returns>
        public List<TiquetsPag> ObtenerFormasPago(DocumentoVenta pDocumentoVenta)
        {
            // Starts empty, so when the query throws before mapping, the caller gets an empty list
            // rather than null.
            var lst = new List<TiquetsPag>();
            try
            {
                using (var dr = sqlDatabase.ExecuteReader("SP_OBTENERFORMASPAGO",
                    pDocumentoVenta.FO,
                    pDocumentoVenta.Serie,
                    pDocumentoVenta.Numero,
                    pDocumentoVenta.N
                    ))
                {
                    lst = MetodosGenerales.GetEntityList<TiquetsPag>(dr);
                    dr.Close();
                }
                return lst;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false);
                return lst;
            }
        }

        /// <summary>
        /// Método que obtiene las formas de pago de una factura de manera asincrona
        /// </summary>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Tiquets</returns>
        public async Task<List<TiquetsPag>> ObtenerFormasPagoAsync(DocumentoVenta pDocumentoVenta)
        {
            List<TiquetsPag> tiquetsPags = new List<TiquetsPag>();
            // The blocking reader runs on a thread-pool thread; the lambda assigns the captured
            // tiquetsPags, which is read only after the await finishes.
            await Task.Run(() =>
            {
                try
                {
                    using (var dr = sqlDatabase.ExecuteReader("SP_OBTENERFORMASPAGO",
                   pDocumentoVenta.FO,
                   pDocumentoVenta.Serie,
                   pDocumentoVenta.Numero,
                   pDocumentoVenta.N
                   ))
                    {
                        tiquetsPags = MetodosGenerales.GetEntityList<TiquetsPag>(dr);
                        dr.Close();
                    }
                }
                catch (Exception ex)
                {
                    // The error is swallowed, so the method returns the list as it stood, empty
                    // unless the mapping had already been assigned.
                    MetodosGenerales.MensajeError(ex.Message, false);
                }
            });
            return tiquetsPags;
        }

        #region Procesar Validaciones Factura Indirecta

        public bool ValidarFactVenta(DocumentoVenta pDocumentoVenta, ref List<Validaciones> pValidaciones)
        {
            try
            {
                // Through ref, the caller's list is replaced even on failure; after an exception
                // it holds this empty list.
                pValidaciones = new List<Validaciones>();
                using (var dr = sqlDatabase.ExecuteReader("SP_VALIDARFACTVENTA",
                    pDocumentoVenta.FO,
                    pDocumentoVenta.Serie,
                    pDocumentoVenta.Numero,
                    pDocumentoVenta.N
                    ))
                {
                    pValidaciones = MetodosGenerales.GetEntityList<Validaciones>(dr);
                    dr.Close();
                }
                // Only the first row's Resultado decides the result: rows with Resultado true then
                // false return true, and no rows return false.
                if(pValidaciones.Count > 0)   return pValidaciones[0].Resultado;
                    else return false;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false);
                return false;
            }
        }

        /// <summary>
        /// The exception is reported inside the task, so the returned task completes normally even
        /// when SP_PROCESARFACTVENTA fails.
        /// </summary>
        public async Task ProcesarFactVenta(DocumentoVenta pDocumentoVenta)
        {
            await Task.Run(() =>
            {
                try
                {
                    sqlDatabase.ExecuteNonQuery("SP_PROCESARFACTVENTA",
                        pDocumentoVenta.FO,
                        pDocumentoVenta.Serie,
                        pDocumentoVenta.Numero,
                        pDocumentoVenta.N
                    );
                }
                catch (Exception ex)
                {
                    MetodosGenerales.MensajeError(ex.Message, false);
                }
            });

        }
        #endregion
    }
}

/*
 * Records and reads the employees linked to a sale document through stored procedures on the
 * StrCnxDRADEVO database. The insert keys its row by the document's Sala, Mesa and CodCliente, and
 * ObtenerAsync reads it back by those same three values. ObtenerTiquetAsync and ProcesarAsync
 * identify the document by FO, Serie, Numero and N instead. Every method runs its blocking
 * database call inside Task.Run. The two readers turn any failure into a shown message plus an
 * empty list, while the insert and process calls let exceptions reach the awaiting caller.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlEmpleadosMinutas
    {
        /// <summary>
        /// Static, so each new instance replaces the one connection object that all instances of
        /// the class share.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        public CtrlEmpleadosMinutas()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }
        public async Task<int> InsertarAsync(Empleados pEmpleado, EmpleadosBeneficios pEmpleadoBeneficios
                                       , DocumentoVenta pDocumentoVenta, string pToken, bool pAplicaCuponCumpleanero)
        {
            int respuesta = 0;
            // A missing benefits record counts as a coupon limit of 0, so the remaining coupon
            // passed below becomes the negative of MontoCupon.
            decimal limiteCupon = pEmpleadoBeneficios != null ? pEmpleadoBeneficios.LimiteCupon : 0;
            await Task.Run(() =>
            {
                // Enterprise Library binds these values to the procedure's parameters by position,
                // so their order must match its declaration. The two computed values are remaining
                // amounts: a credit limit of 100 with 35 used passes 65. The scalar result is cast
                // to int and returned.
                respuesta = (int)sqlDatabase.ExecuteScalar("SP_INSERTAREMPLEADOMINUTA"
                                                           , pDocumentoVenta.Sala
                                                           , pDocumentoVenta.Mesa
                                                           , pDocumentoVenta.CodCliente
                                                           , pEmpleado.IdEmpleado
                                                           , pEmpleado.DUI
                                                           , pEmpleado.PIN
                                                           , pEmpleado.Nombres
                                                           , pEmpleado.Apellidos
                                                           , pToken
                                                           , (pEmpleado.LimiteCredito - pEmpleado.MontoCredito)
                                                           , (limiteCupon - pEmpleado.MontoCupon)
                                                           , 0
                                                           , pAplicaCuponCumpleanero
                                                           );
            });
            return respuesta;
        }
        public async Task<List<EmpleadosMinutas>> ObtenerAsync(DocumentoVenta pDocumentoVenta)
        {
            List<EmpleadosMinutas> lst = new List<EmpleadosMinutas>();
            await Task.Run(() =>
            {
                try
                {

                    // Any error, including one raised while mapping rows, is caught below and
                    // leaves lst as the empty list created before the task.
                    using (var reader = sqlDatabase.ExecuteReader("SP_OBTENEREMPLEADOMINUTA"
                                                                  , pDocumentoVenta.Sala
                                                                  , pDocumentoVenta.Mesa
                                                                  , pDocumentoVenta.CodCliente))
                    {
                        // Each row becomes one EmpleadosMinutas through the shared mapper, and the
                        // using block disposes the reader even if mapping throws.
                        lst = MetodosGenerales.GetEntityList<EmpleadosMinutas>(reader);
                        reader.Close();
                    }
                }
                catch (Exception e)
                {
                    MetodosGenerales.MensajeError(e.Message);
                }
            });
            return lst;
        }
        public async Task<List<EmpleadosMinutas>> ObtenerTiquetAsync(DocumentoVenta pDocumentoVenta)
        {
            List<EmpleadosMinutas> lst = new List<EmpleadosMinutas>();
            await Task.Run(() =>
            {
                try
                {

                    using (var reader = sqlDatabase.ExecuteReader("SP_OBTENEREMPLEADOMINUTATIQUET"
                                                                  , pDocumentoVenta.FO
                                                                  , pDocumentoVenta.Serie
                                                                  , pDocumentoVenta.Numero
                                                                  , pDocumentoVenta.N))
                    {
                        lst = MetodosGenerales.GetEntityList<EmpleadosMinutas>(reader);
                        reader.Close();
                    }
                }
                catch (Exception e)
                {
                    MetodosGenerales.MensajeError(e.Message);
                }
            });
            return lst;
        }
        public async Task<int> ProcesarAsync(EmpleadosMinutas pEmpleadoMinutas, DocumentoVenta pDocumentoVenta)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                // Returns the row count the procedure reports as affected. Errors are not caught
                // here and surface from the awaited task.
                respuesta = sqlDatabase.ExecuteNonQuery("SP_PROCESAREMPLEADOMINUTA"
                                                         , pDocumentoVenta.FO
                                                         , pDocumentoVenta.Serie
                                                         , pDocumentoVenta.Numero
                                                         , pDocumentoVenta.N
                                                         , pEmpleadoMinutas.IdEmpleado
                                                         , pEmpleadoMinutas.Pin);
            });
            return respuesta;
        }
    }
}

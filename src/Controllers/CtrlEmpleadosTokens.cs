/*
 * Saves employee verification codes and checks a submitted code through stored procedures on the
 * StrCnxDRADEVO database. InsertarAsync stores a code together with the phone number, minuta and
 * vendor it belongs to. Validar later asks the database whether a given employee, FO and code
 * match, and reads the answer from the first row returned.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlEmpleadosTokens
    {
        public static SqlDatabase sqlDatabase;

        public CtrlEmpleadosTokens()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }
        public async Task<int> InsertarAsync(EmpleadosTokens pEmpleadoToken)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                // Values bind to the procedure's parameters by position. The affected-row count is
                // returned, and errors reach the awaiting caller.
                respuesta = sqlDatabase.ExecuteNonQuery("SP_INSERTAREMPLEADOSTOKENS"
                                                           , pEmpleadoToken.IdEmpleado
                                                           , pEmpleadoToken.Celular
                                                           , pEmpleadoToken.CodigoVerificacion
                                                           , pEmpleadoToken.IdMinuta
                                                           , pEmpleadoToken.FechaIni
                                                           , pEmpleadoToken.CodVendedor);
            });
            return respuesta;
        }

        /// <summary>
        /// Replaces pValidaciones with the rows the procedure returns so the caller can inspect
        /// them, then returns the Resultado of the first row. If no row comes back, indexing it
        /// throws, and the catch shows the message and returns false.
        /// </summary>
        public bool Validar(int pIdEmpleado, int pFO, string pCodigoVerificacion, ref List<Validaciones> pValidaciones)
        {
            try
            {
                pValidaciones = new List<Validaciones>();
                using (var reader = sqlDatabase.ExecuteReader("SP_VALIDAREMPLEADOTOKEN", pIdEmpleado, pFO
                                                               , pCodigoVerificacion))
                {
                    pValidaciones = MetodosGenerales.GetEntityList<Validaciones>(reader);
                    reader.Close();
                }
                return pValidaciones[0].Resultado;
            }
            catch (Exception e)
            {
                MetodosGenerales.MensajeError(e.Message);
                return false;
            }

        }
    }
}

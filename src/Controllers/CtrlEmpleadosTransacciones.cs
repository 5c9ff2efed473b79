/*
 * Runs the stored procedure that voids employee transactions, either directly or on a thread-pool
 * task, and returns its scalar result cast to int.
 */
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlEmpleadosTransacciones
    {
        public static SqlDatabase sqlDatabase;

        public CtrlEmpleadosTransacciones()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }
        /// <summary>
        /// Runs the same procedure as Anular; errors are not caught and reach the awaiting caller.
        /// </summary>
        public async Task<int> AnularAsync()
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                respuesta = (int)sqlDatabase.ExecuteScalar("SP_ANULAREMPLEADOSTRANSACCIONES");
            });
            return respuesta;
        }
        public int Anular()
        {
            return (int)sqlDatabase.ExecuteScalar("SP_ANULAREMPLEADOSTRANSACCIONES");
        }
    }
}

/*
 * Runs the parameterless procedure SP_ANULARMEMBRESIASTRANSACCIONES, either blocking or on the
 * thread pool, and returns its scalar result as an int.
 */
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlMembresiasTransacciones
    {
        #region Miembros

        /// <summary>
        /// Static and shared by all instances; every new instance replaces it with a fresh
        /// SqlDatabase.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        #endregion

        #region Constructor

        public CtrlMembresiasTransacciones()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        #endregion

        #region Métodos Públicos

        public int Anular()
        {
            // The cast throws if the procedure returns no row, a null or a non-int value, and
            // nothing here catches it.
            return (int) sqlDatabase.ExecuteScalar("SP_ANULARMEMBRESIASTRANSACCIONES");
        }


        public async Task<int> AnularAsync()
        {
            int respuesta = 0;

            await Task.Run(() =>
            {
                respuesta = (int) sqlDatabase.ExecuteScalar("SP_ANULARMEMBRESIASTRANSACCIONES");
            });

            return respuesta;
        }

        #endregion
    }
}

using ZalleVel.Utils;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using System;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlMembresiasTransacciones
    {
        public static SqlDatabase sqlDatabase;

        public CtrlMembresiasTransacciones()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public int Anular()
        {
            return (int)sqlDatabase.ExecuteScalar("SP_ANULARMEMBRESIASTRANSACCIONES");
        }

        public async Task<int> AnularAsync()
        {
            int respuesta = 0;

            await Task.Run(() =>
            {
                respuesta = (int)sqlDatabase.ExecuteScalar("SP_ANULARMEMBRESIASTRANSACCIONES");
            });

            return respuesta;
        }
    }
}

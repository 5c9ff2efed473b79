/*
 * Writes invitation records for one sale line and migrates pending ones, through two stored
 * procedures on StrCnxDRADEVO, without catching errors.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace ZalleVel.Controllers
{
    public class CtrlInvitaciones
    {
        public static SqlDatabase sqlDatabase;

        public CtrlInvitaciones()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }


        public  void Insertar(int pFO, string pSerie, int pNumero, string pN, int pNumLinea, int pIdMotivo, string pObservacion)
        {
             // Arguments bind by position, so their order must match the procedure's declaration.
             sqlDatabase.ExecuteNonQuery("SP_INSERTARINVITACIONES", pFO, pSerie, pNumero, pN, pNumLinea, pIdMotivo, pObservacion);
        }

        public void MigrarPendientes()
        {
            sqlDatabase.ExecuteNonQuery("SP_MIGRARINVITACIONESPENDIENTES");
        }
    }
}

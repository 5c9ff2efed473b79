using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace ZalleVel.Controllers
{
    public class CtrlNotificacionesClienteLin
    {
        public static SqlDatabase sqlDatabase;

        public CtrlNotificacionesClienteLin()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public void Insertar(int pIdCliente, long pIdMinuta, string pMensaje)
        {
            sqlDatabase.ExecuteNonQuery("SP_INSERTARNOTIFICACIONESCLIENTELIN", pIdCliente, pIdMinuta, pMensaje);
        }
    }
}

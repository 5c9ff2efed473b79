/*
 * Adds one message line for a customer notification through a stored procedure. The line is keyed
 * by the same client id and minuta id pair that CtrlNotificacionesClienteCab uses for its header
 * rows. Exceptions are not caught.
 */
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace ZalleVel.Controllers
{
    public class CtrlNotificacionesClienteLin
    {
        #region Miembros

        /// <summary>
        /// Static and shared; each constructor call replaces it with a new SqlDatabase.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        #endregion

        #region Constructor

        public CtrlNotificacionesClienteLin()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        #endregion

        #region Métodos Públicos

        public void Insertar(int pIdCliente, long pIdMinuta, string pMensaje)
        {
            sqlDatabase.ExecuteNonQuery("SP_INSERTARNOTIFICACIONESCLIENTELIN",
                                        pIdCliente,
                                        pIdMinuta,
                                        pMensaje
                                        );
        }

        #endregion
    }
}

/*
 * Inserts and deletes card rows through two stored procedures and returns ExecuteNonQuery's
 * affected-row count. Values are passed by position, and exceptions are not caught here, so they
 * reach the caller.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace ZalleVel.Controllers
{
    public class CtrlTarjetaMinutas
    {
        public static SqlDatabase sqlDatabase;

        public CtrlTarjetaMinutas()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// pCuponCumpleanero is 0 when omitted. The argument order must match
        /// SP_INSERTARTARJETAMINUTA.
        /// </summary>
        public int Insertar(TarjetaMinutas pTarjetaMinutas, int pIdTipoTarjeta, int pCuponCumpleanero = 0)
        {
            return sqlDatabase.ExecuteNonQuery("SP_INSERTARTARJETAMINUTA",
                pTarjetaMinutas.Sala,
                pTarjetaMinutas.Mesa,
                pTarjetaMinutas.CodCliente,
                pTarjetaMinutas.AliasTarjeta,
                pIdTipoTarjeta,
                pCuponCumpleanero);
        }

        /// <summary>
        /// Deletes by Sala, Mesa and CodCliente, the same three values Insertar passes first.
        /// </summary>
        public int Borrar(TarjetaMinutas pTarjetaMinutas)
        {
            return sqlDatabase.ExecuteNonQuery("SP_BORRARTARJETAMINUTA",
                pTarjetaMinutas.Sala,
                pTarjetaMinutas.Mesa,
                pTarjetaMinutas.CodCliente);
        }
    }
}

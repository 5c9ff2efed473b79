/*
 * Reads the orders for a date range from the StrCnxSpring database through SP_OBTENERPEDIDOSIPOS,
 * synchronously, and maps them into IPOSPedidos objects.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;

namespace ZalleVel.Controllers
{
    public class CtrlIPOSPedidos
    {
        public static SqlDatabase sqlDatabase;

        public CtrlIPOSPedidos()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxSpring);
        }

        public List<IPOSPedidos> ObtenerPedidos(DateTime pFechaInicial, DateTime pFechaFinal)
        {
            List<IPOSPedidos> lst = new List<IPOSPedidos>();
            try
            {
                // The two dates bind by position to the procedure's first two parameters. On any
                // error the message is shown and the empty list is returned, so a failure looks
                // like a range with no orders.
                using (var reader = sqlDatabase.ExecuteReader("SP_OBTENERPEDIDOSIPOS",
                                                              pFechaInicial, pFechaFinal))
                {
                    lst = MetodosGenerales.GetEntityList<IPOSPedidos>(reader);
                    reader.Close();
                }
                return lst;
            }
            catch(Exception e)
            {
                MetodosGenerales.MensajeError(e.Message);
                return lst;
            }
        }


    }
}

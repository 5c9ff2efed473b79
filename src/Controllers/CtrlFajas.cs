/*
 * Reads the rows that SP_VERIFICARFAJAS returns for one cash register from the StrCnxDRADEVO
 * database, mapping them into Fajas objects on a background task.
 */
using ZalleVel.DTOs;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlFajas
    {
        public static SqlDatabase sqlDatabase;

        public CtrlFajas()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }


        public async Task<List<Fajas>> ObtenerAsync(int pCaja)
        {
            List<Fajas> lst = new List<Fajas>();
            await Task.Run(() =>
            {
                try
                {

                    // On any failure the message is shown and the empty list created before the
                    // task is returned, so callers cannot tell an error from a register with no
                    // rows.
                    using (var reader = sqlDatabase.ExecuteReader("SP_VERIFICARFAJAS", pCaja))
                    {
                        lst = MetodosGenerales.GetEntityList<Fajas>(reader);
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
    }
}

using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlTiquetsLin
    {
        public static SqlDatabase sqlDatabase;

        public CtrlTiquetsLin()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public List<TiquetsLinGratis> ObtenerGratis(int pFO, string pSerie, int pNumero, string pN)
        {
            List<TiquetsLinGratis> pListGratis = new List<TiquetsLinGratis>();
            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERTIQUETSLINGRATIS", pFO, pSerie, pNumero, pN))
                {
                    pListGratis = MetodosGenerales.GetEntityList<TiquetsLinGratis>(drd);
                    drd.Close();
                }

                return pListGratis;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return pListGratis;
            }
        }

        public async Task<List<TiquetsLinGratis>> ObtenerGratisAsync(int pFO, string pSerie, int pNumero, string pN)
        {
            List<TiquetsLinGratis> tiquetsLins = new List<TiquetsLinGratis>();
            await Task.Run(() =>
            {
                try
                {
                    using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERTIQUETSLINGRATIS", pFO, pSerie, pNumero, pN))
                    {
                        tiquetsLins = MetodosGenerales.GetEntityList<TiquetsLinGratis>(drd);
                        drd.Close();
                    }
                }
                catch (Exception ex)
                {
                    MetodosGenerales.MensajeError(ex.Message);
                }
            });

            return tiquetsLins;
        }
    }
}

using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlMinutasLin
    {
        public static SqlDatabase sqlDatabase;

        public CtrlMinutasLin()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public List<MinutasLin> ObtenerAplicaDescuento(int pSala, int pMesa, int pCodCliente)
        {
            List<MinutasLin> minutasLin = new List<MinutasLin>();

            try
            {
                using (IDataReader minutasLinReader = sqlDatabase.ExecuteReader("SP_OBTENERAPLICADESCUENTO", pSala, pMesa, pCodCliente))
                {
                    minutasLin = MetodosGenerales.GetEntityList<MinutasLin>(minutasLinReader);
                    minutasLinReader.Close();
                }

                return minutasLin;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return minutasLin;
            }
        }
    }
}

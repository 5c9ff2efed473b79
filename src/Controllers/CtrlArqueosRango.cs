using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlArqueosRango
    {
        public static SqlDatabase sqlDatabase;

        public CtrlArqueosRango()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Método que obtiene el primer y último número del arqueo por tipo de documento
        /// </summary>
        /// <param name="pFO">Serie de Facturación</param>
        /// <param name="pCaja">Caja</param>
        /// <param name="pZ">Número de Z, 0 para los documentos sin Z (corte X)</param>
        public bool Obtener(int pFO, int pCaja, int pZ, ref List<ArqueosRango> pLista)
        {
            try
            {
                pLista = new List<ArqueosRango>();
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERARQUEOSRANGO", pFO, pCaja, pZ))
                {
                    pLista = MetodosGenerales.GetEntityList<ArqueosRango>(drd);
                    drd.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return false;
            }
        }
    }
}

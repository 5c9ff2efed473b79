using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlArqueosDetalle
    {
        public static SqlDatabase sqlDatabase;

        public CtrlArqueosDetalle()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Método que obtiene los totales del arqueo por grupo de documento y tipo de tasa
        /// </summary>
        /// <param name="pFO">Serie de Facturación</param>
        /// <param name="pCaja">Caja</param>
        /// <param name="pZ">Número de Z, 0 para los documentos sin Z (corte X)</param>
        public bool Obtener(int pFO, int pCaja, int pZ, ref List<ArqueosDetalle> pLista)
        {
            try
            {
                pLista = new List<ArqueosDetalle>();
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERARQUEOSDETALLE", pFO, pCaja, pZ))
                {
                    pLista = MetodosGenerales.GetEntityList<ArqueosDetalle>(drd);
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

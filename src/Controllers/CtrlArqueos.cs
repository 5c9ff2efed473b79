using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlArqueos
    {
        public static SqlDatabase sqlDatabase;

        public CtrlArqueos()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Método que obtiene el encabezado del arqueo (corte X o Z) de una caja
        /// </summary>
        /// <param name="pTipoArqueo">Tipo de arqueo (X o Z)</param>
        /// <param name="pCaja">Caja</param>
        /// <param name="pZ">Número de Z</param>
        /// <param name="pCodVendedor">Código del vendedor</param>
        /// <param name="pArqueos">Lista de arqueos</param>
        public bool Obtener(string pTipoArqueo, int pCaja, int pZ, int pCodVendedor, ref List<Arqueos> pArqueos)
        {
            try
            {
                pArqueos = new List<Arqueos>();
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERARQUEO", pTipoArqueo, pCaja, pZ, pCodVendedor))
                {
                    pArqueos = MetodosGenerales.GetEntityList<Arqueos>(drd);
                    drd.Close();
                }

                if (pArqueos.Count <= 0) return false;
                return true;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Método que guarda el arqueo con sus totales y rangos
        /// </summary>
        /// <param name="pArqueo">Arqueo</param>
        /// <param name="pFO">Serie de Facturación</param>
        /// <returns>Registros insertados</returns>
        public int Insertar(Arqueos pArqueo, int pFO)
        {
            return sqlDatabase.ExecuteNonQuery("SP_INSERTARARQUEO", pFO, JsonConvert.SerializeObject(pArqueo));
        }

        /// <summary>
        /// Método que obtiene los arqueos guardados de una caja en un mes
        /// </summary>
        public bool ObtenerMensual(int pCaja, int pFO, int pMes, int pAnio, ref List<Arqueos> pArqueos)
        {
            try
            {
                pArqueos = new List<Arqueos>();
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERARQUEOSMENSUALES", pCaja, pFO, pMes, pAnio))
                {
                    pArqueos = MetodosGenerales.GetEntityList<Arqueos>(drd);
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

        /// <summary>
        /// Método que verifica si la sucursal emite factura electrónica
        /// </summary>
        public bool VerificarFacturaElectronica()
        {
            try
            {
                return Convert.ToBoolean(sqlDatabase.ExecuteScalar("SP_VERIFICARFACTURAELECTRONICA"));
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Método que registra el descuadre entre ventas y pagos del corte
        /// </summary>
        public void NotificarDescuadre(string pTipoArqueo, int pCaja, int pZ, int pCodVendedor)
        {
            try
            {
                sqlDatabase.ExecuteNonQuery("SP_NOTIFICARDESCUADRE", pTipoArqueo, pCaja, pZ, pCodVendedor);
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
            }
        }
    }
}

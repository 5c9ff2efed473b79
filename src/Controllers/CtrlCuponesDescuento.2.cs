using System;
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlCuponesDescuento
    {
        public static SqlDatabase sqlDatabase;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public CtrlCuponesDescuento()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Método que obtiene los cupones descuento de manera asincrona
        /// </summary>
        /// <param name="pCodigo">Código del Cupón</param>
        /// <param name="pFO">Serie de la Factura</param>
        /// <param name="pFecha">Fecha del Cupón</param>
        /// <returns>Lista de Cupones</returns>
        public async Task<List<CuponDescuento>> ObtenerAsync(string pCodigo, int pFO, DateTime pFecha)
        {
            List<CuponDescuento> lst = new List<CuponDescuento>();
            await Task.Run(() =>
            {
                try
                {
                    using (var dr = sqlDatabase.ExecuteReader(
                    "SP_OBTENERCUPONDESCUENTO",
                    pCodigo,
                    pFO,
                    pFecha
                    ))
                    {
                        lst = MetodosGenerales.GetEntityList<CuponDescuento>(dr);
                        dr.Close();
                    }
                }
                catch (Exception ex) { }
            });
            return lst;
        }
    }
}

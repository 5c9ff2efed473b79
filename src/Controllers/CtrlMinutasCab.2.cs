using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlMinutasCab
    {
        public static SqlDatabase sqlDatabase;

        public CtrlMinutasCab()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public List<MinutasCab> Obtener(int pSala, int pMesa, int pCodCliente)
        {
            List<MinutasCab> minutasCab = new List<MinutasCab>();

            try
            {
                using (IDataReader minutasCabReader = sqlDatabase.ExecuteReader("SP_OBTENERMINUTACAB", pSala, pMesa, pCodCliente))
                {
                    minutasCab = MetodosGenerales.GetEntityList<MinutasCab>(minutasCabReader);
                    minutasCabReader.Close();
                }

                return minutasCab;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return minutasCab;
            }
        }

        public async Task<List<Mensajes>> ValidarRequisitosFacturacion(int pSala, int pMesa, int pCodCliente)
        {
            List<Mensajes> mensajes = new List<Mensajes>();

            await Task.Run(() =>
            {
                try
                {
                    using (IDataReader reader = sqlDatabase.ExecuteReader("SP_VERIFICARREQUISITOSFACTURACION", pSala, pMesa, pCodCliente))
                    {
                        mensajes = MetodosGenerales.GetEntityList<Mensajes>(reader);
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    MetodosGenerales.MensajeError(ex.Message);
                }
            });

            return mensajes;
        }
    }
}

using System;
using System.Collections.Generic;
using ZalleVel.Utils;
using ZalleVel.Models;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Linq;
using RestSharp;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlEmpleados
    {
        public static SqlDatabase sqlDatabase;

        public CtrlEmpleados()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Método que obtiene un empleado en específico filtrado por identificador y banda
        /// </summary>
        /// <param name="pIdEmpleado">Identificador del Empleado</param>
        /// <param name="pBanda">Banda del Empleado</param>
        /// <param name="pEmpleados">Lista de Empleados</param>
        /// <returns>Booleano de Verificación</returns>
        public bool Obtener(int pIdEmpleado, string pBanda, ref List<Empleados> pEmpleados)
        {
            try
            {
                pEmpleados = new List<Empleados>();
                using (var dr = sqlDatabase.ExecuteReader(
                    "SP_OBTENEREMPLEADOS",
                    pIdEmpleado,
                    pBanda
                    ))
                {
                    pEmpleados = MetodosGenerales.GetEntityList<Empleados>(dr);
                    dr.Close();
                }
                if (pEmpleados.Count <= 0)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false);
                return false;
            }
        }

        /// <summary>
        /// Método que obtiene un empleado en específico filtrado por identificador y banda
        /// </summary>
        /// <param name="pTipoFiltro">Tipo de Filtro</param>
        /// <param name="pValorFiltro">Valor de Filtro</param>
        /// <param name="pEmpleado">Entidad de Empleado</param>
        /// <returns>Booleano de Verificación</returns>
        public bool Obtener(string pTipoFiltro, string pValorFiltro, ref Empleados pEmpleado)
        {
            try
            {
                List<Empleados> lstEmpleados = new List<Empleados>();
                pEmpleado = new Empleados();
                using (var dr = sqlDatabase.ExecuteReader(
                    "SP_OBTENEREMPLEADOFILTRO",
                    pTipoFiltro,
                    pValorFiltro
                    ))
                {
                    lstEmpleados = MetodosGenerales.GetEntityList<Empleados>(dr);
                    dr.Close();
                }
                if (lstEmpleados.Count <= 0)
                    return false;
                else
                    pEmpleado = lstEmpleados.First();
                return true;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false);
                return false;
            }
        }


        /// <summary>
        /// Método que obtiene un empleado en específico filtrado por identificador y banda
        /// </summary>
        /// <param name="pTipoFiltro">Tipo de Filtro</param>
        /// <param name="pValorFiltro">Valor de Filtro</param>
        /// <returns>Entidad de Empleado</returns>
        public async Task<Empleados> ObtenerAPI(string pTipoFiltro, string pValorFiltro)
        {
            Empleados empleado = null;
            try
            {
            var restClient = new RestClient(ParametrosGenerales.UriAPIEmpleados);
            var restRequest = new RestRequest("Empleado/Get/" + pTipoFiltro + "/" + pValorFiltro, Method.GET);
            restRequest.AddHeader("Content-Type", "application/json");
            var restResponse = await restClient.ExecuteAsync(restRequest);
            if (restResponse.IsSuccessful)
            {
                empleado = JsonConvert.DeserializeObject<Empleados>(restResponse.Content);
            }
            return empleado;
            }
            catch (Exception ex) { MetodosGenerales.MensajeError(ex.Message); return empleado; }
        }

        /// <summary>
        /// Método que obtiene la validación de que el cupón cumpleañero ya fue utilizado
        /// </summary>
        /// <param name="pIdEmpleado">Identificador del Empleado</param>
        /// <param name="pFO">Serie de Facturación</param>
        /// <param name="pValidaciones">Validaciones</param>
        /// <returns>Resultado de Validación</returns>
        public bool ValidarCuponCumpleanero(int pIdEmpleado, int pFO, ref List<Validaciones> pValidaciones)
        {
            try
            {
                pValidaciones = new List<Validaciones>();
                using (var dr = sqlDatabase.ExecuteReader(
                    "SP_VALIDARCUPONCUMPLEANERO",
                    pIdEmpleado,
                    pFO
                    ))
                {
                    pValidaciones = MetodosGenerales.GetEntityList<Validaciones>(dr);
                    dr.Close();
                }
                return pValidaciones[0].Resultado;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false);
                return false;
            }
        }
    }
}

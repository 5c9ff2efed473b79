using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Newtonsoft.Json;

using RestSharp;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlMembresiasPromociones
    {
        private readonly HttpClient _httpClient;

        public async Task<List<MembresiasPromociones>> Obtener(int pFO, DateTime pFechaVenta, decimal pMontoVenta)
        {
            List<MembresiasPromociones> membresiasPromociones = null;

            try
            {
                var restClient = new RestClient($"{ParametrosGenerales.UriAPILealtad}");

                var request = new RestRequest($"api/promocion?" +
                    $"fo={pFO}" +
                    $"&fecha_venta={pFechaVenta.ToString("yyyy-MM-dd HH:mm:ss")}" +
                    $"&monto_venta={pMontoVenta.ToString("N2")}", Method.GET);

                request.AddHeader("Content-Type", "application/json");

                IRestResponse response = await restClient.ExecuteAsync(request);

                if (response.IsSuccessful)
                {
                    membresiasPromociones = JsonConvert.DeserializeObject<List<MembresiasPromociones>>(response.Content);
                }

                return membresiasPromociones;
            }
            catch (Exception ex)
            {
                return membresiasPromociones;
            }
        }
    }
}

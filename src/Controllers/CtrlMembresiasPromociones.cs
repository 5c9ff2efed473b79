/*
 * Fetches the promotions the loyalty API returns for a sale, sending FO, the sale's date and time
 * and its amount as query parameters on a GET. A successful response is deserialized into a list.
 * Any other status, or an exception, gives null rather than an empty list.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlMembresiasPromociones
    {
        #region Miembros

        private readonly HttpClient _httpClient;

        #endregion

        public async Task<List<MembresiasPromociones>> Obtener(int pFO, DateTime pFechaVenta, decimal pMontoVenta)
        {
            List<MembresiasPromociones> membresiasPromociones = null;

            try
            {
                var client = new RestClient(ParametrosGenerales.UriAPILealtad);
                // The date goes out as year-month-day with 24-hour time. The amount uses F2 with the
                // invariant culture, so 1234.5 is sent as 1234.50 whatever the machine's culture.
                var request = new RestRequest("api/promocion?fo=" + pFO + "&fecha_venta=" + pFechaVenta.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "&monto_venta=" + pMontoVenta.ToString("F2", CultureInfo.InvariantCulture), Method.GET);

                request.AddHeader("Content-Type", "application/json");

                var response = await client.ExecuteAsync(request);

                if (response.IsSuccessful)
                {
                    membresiasPromociones = JsonConvert.DeserializeObject<List<MembresiasPromociones>>(response.Content);
                }

                return membresiasPromociones;
            }
            catch (Exception)
            {
                return membresiasPromociones;
            }
        }
    }
}

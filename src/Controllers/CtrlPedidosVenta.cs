/*
 * Fetches sales orders pending delivery from the REST service at ParametrosGenerales.UriCotizador,
 * sending the x-api-key header, and deserializes the JSON body into PedidosVenta objects. The
 * constructor sets up the static SqlDatabase, but this code runs no query with it.
 */
using ZalleVel.DTOs;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlPedidosVenta
    {
        public static SqlDatabase sqlDatabase;
        public CtrlPedidosVenta()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public async Task<List<PedidosVenta>> ObtenerPendientesEntregaApi(int pFO, DateTime pFecha)
        {
            List<PedidosVenta> pedidosVentas = null;

            try
            {
                var client = new RestClient(ParametrosGenerales.UriCotizador);
                // The FO and then the date go into the path, the date as yyyy-MM-dd without its
                // time part.
                var request = new RestRequest($"/PedidoService/PendienteEntregar/{pFO}/{pFecha.ToString("yyyy-MM-dd")}", Method.GET);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("x-api-key", ParametrosGenerales.ApiKeyCotizador);

                IRestResponse response = await client.ExecuteAsync(request);

                if (response.IsSuccessful)
                {
                    pedidosVentas = JsonConvert.DeserializeObject<List<PedidosVenta>>(response.Content);
                }

                // Null comes back both for a non-success HTTP status and for an exception, so
                // callers cannot tell these apart.
                return pedidosVentas;
            }
            catch(Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return pedidosVentas;
            }
        }
    }
}

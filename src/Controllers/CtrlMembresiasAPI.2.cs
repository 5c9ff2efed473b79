using ZalleVel.Models;
using ZalleVel.Utils;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlMembresiasAPI
    {
        private readonly HttpClient _httpClient;

        public async Task<List<MembresiasAPI>> ObtenerBusqueda(string pTipo, string pBusqueda)
        {
            List<MembresiasAPI> membresias = null;
            try
            {
                var client = new RestClient(ParametrosGenerales.UriAPILealtad);
                var request = new RestRequest("api/membresia?" + "tipo=" + pTipo + "&busqueda=" + pBusqueda);
                request.Method = Method.GET;
                request.AddHeader("Content-Type", "application/json");
                IRestResponse response = await client.ExecuteAsync(request);
                if (response.IsSuccessful)
                {
                    membresias = JsonConvert.DeserializeObject<List<MembresiasAPI>>(response.Content);
                }

                return membresias;
            }
            catch (Exception)
            {                
                return membresias;
            }
        }

        public async Task<bool> ActivarCajero(string pMembresia, int pIdSucursal, decimal pPuntosIniciales)
        {
            try
            {
                var client = new RestClient(ParametrosGenerales.UriAPILealtad);
                var request = new RestRequest("api/membresia/");
                request.Method = Method.PUT;
                request.AddParameter("membresia", pMembresia);
                request.AddParameter("sucursal_id", pIdSucursal);
                request.AddParameter("puntos_iniciales", pPuntosIniciales);
                request.AddParameter("usuario_api", ParametrosGenerales.UsuarioApi);
                request.AddParameter("llave_api", ParametrosGenerales.LlaveApi);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=utf-8");
                IRestResponse response = await client.ExecuteAsync(request);
                if (response.IsSuccessful)
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<bool> ActualizarContacto(int pIdCliente, string pCelular, string pEmail)
        {
            try
            {
                var client = new RestClient(ParametrosGenerales.UriAPILealtad);
                var request = new RestRequest("api/membresia/");
                request.Method = Method.PUT;
                request.AddParameter("id_cliente", pIdCliente);
                request.AddParameter("celular", pCelular);
                request.AddParameter("email", pEmail);
                request.AddParameter("usuario_api", ParametrosGenerales.UsuarioApi);
                request.AddParameter("llave_api", ParametrosGenerales.LlaveApi);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=utf-8");
                IRestResponse response = await client.ExecuteAsync(request);
                if (response.IsSuccessful)
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<TokenMembresia> GenerarToken(string pDocumento, int pIdCliente)
        {
            TokenMembresia tokenMembresia = null;
            try
            {
                var client = new RestClient(ParametrosGenerales.UriAPILealtad);
                var request = new RestRequest("api/membresia/");
                request.Method = Method.PUT;
                request.AddParameter("documento", pDocumento);
                request.AddParameter("id_cliente", pIdCliente);
                request.AddParameter("usuario_api", ParametrosGenerales.UsuarioApi);
                request.AddParameter("llave_api", ParametrosGenerales.LlaveApi);
                request.AddHeader("Content-Type", "application/json");
                IRestResponse response = await client.ExecuteAsync(request);
                if (response.IsSuccessful)
                {
                    tokenMembresia = JsonConvert.DeserializeObject<TokenMembresia>(response.Content);
                }

                return tokenMembresia;
            }
            catch (Exception)
            {
                return tokenMembresia;
            }
        }
    }
}

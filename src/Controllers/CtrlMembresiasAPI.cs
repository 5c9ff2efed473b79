/*
 * Wraps the loyalty REST API at ParametrosGenerales.UriAPILealtad with one GET search of
 * memberships and three PUT calls on the same api/membresia/ path. The PUT calls activate a
 * membership at a branch with starting points, change a client's phone and email, or request a
 * TokenMembresia. Each method builds a fresh RestClient, awaits the response and reduces the
 * outcome to a plain value: the deserialized body or true on a successful status, and null or
 * false on any other status or exception. Callers therefore never see the error itself. The PUT
 * calls differ only in the form fields they send, and the API user and key go with each of them.
 */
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
        #region Miembros

        private readonly HttpClient _httpClient;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// pTipo and pBusqueda are escaped into the query string. A failed status
        /// or any exception returns null rather than an empty list, so callers must check for null
        /// before iterating.
        /// </summary>
        public async Task<List<MembresiasAPI>> ObtenerBusqueda(string pTipo, string pBusqueda)
        {
            List<MembresiasAPI> membresias = null;

            try
            {
                var client = new RestClient(ParametrosGenerales.UriAPILealtad);
                var request = new RestRequest("api/membresia?tipo=" + Uri.EscapeDataString(pTipo) + "&busqueda=" + Uri.EscapeDataString(pBusqueda), Method.GET);

                request.AddHeader("Content-Type", "application/json");

                var response = await client.ExecuteAsync(request);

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


        /// <summary>
        /// Sends membership, branch id and starting points as form fields and reports only whether
        /// the HTTP status was successful; the response body is never read.
        /// </summary>
        public async Task<bool> ActivarCajero(string pMembresia, int pIdSucursal, decimal pPuntosIniciales)
        {
            try
            {
                var client = new RestClient(ParametrosGenerales.UriAPILealtad);
                var request = new RestRequest("api/membresia/", Method.PUT);

                request.AddParameter("membresia", pMembresia);
                request.AddParameter("sucursal_id", pIdSucursal);
                request.AddParameter("puntos_iniciales", pPuntosIniciales);
                request.AddParameter("usuario_api", ParametrosGenerales.UsuarioApi);
                request.AddParameter("llave_api", ParametrosGenerales.LlaveApi);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=utf-8");

                var response = await client.ExecuteAsync(request);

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


        /// <summary>
        /// Uses the same path and verb as ActivarCajero, and only the id_cliente, celular and email
        /// fields set this request apart. An exception becomes false, the same as a failed status.
        /// </summary>
        public async Task<bool> ActualizarContacto(int pIdCliente, string pCelular, string pEmail)
        {
            try
            {
                var client = new RestClient(ParametrosGenerales.UriAPILealtad);
                var request = new RestRequest("api/membresia/", Method.PUT);

                request.AddParameter("id_cliente", pIdCliente);
                request.AddParameter("celular", pCelular);
                request.AddParameter("email", pEmail);
                request.AddParameter("usuario_api", ParametrosGenerales.UsuarioApi);
                request.AddParameter("llave_api", ParametrosGenerales.LlaveApi);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=utf-8");

                var response = await client.ExecuteAsync(request);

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


        /// <summary>
        /// Sends the document and client id and deserializes the body into a TokenMembresia. The
        /// result is null on a failed status, on an exception, or when the body deserializes to
        /// nothing.
        /// </summary>
        public async Task<TokenMembresia> GenerarToken(string pDocumento, int pIdCliente)
        {
            TokenMembresia tokenMembresia = null;

            try
            {
                var client = new RestClient(ParametrosGenerales.UriAPILealtad);
                var request = new RestRequest("api/membresia/", Method.PUT);

                request.AddParameter("documento", pDocumento);
                request.AddParameter("id_cliente", pIdCliente);
                request.AddParameter("usuario_api", ParametrosGenerales.UsuarioApi);
                request.AddParameter("llave_api", ParametrosGenerales.LlaveApi);

                request.AddHeader("Content-Type", "application/json");

                var response = await client.ExecuteAsync(request);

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

        #endregion
    }
}

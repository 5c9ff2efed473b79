/*
 * Talks to the gift-card service at ParametrosGenerales.UriApiOKY: it checks a coupon's exchange
 * status, redeems a coupon against a sale document, and reverses a redemption. Every request is a
 * POST with a JSON body and carries the service key in a token header. The status check turns
 * every failure into null. Redeem and reverse instead throw an Exception whose message names the
 * check that failed, so their callers must catch.
 */
using ZalleVel.DTOs;
using ZalleVel.Models;
using ZalleVel.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlOKYAPI
    {
        #region Miembros

        private readonly HttpClient _httpClient;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Asks for the status of the exchange code, which goes into the JSON body as a serialized
        /// string value. A failed status, an exception or a body that deserializes to nothing all
        /// end in null.
        /// </summary>
        public async Task<CuponesOKY> ObtenerAsync(string pCodigo)
        {
            CuponesOKY cuponOKY = null;

            try
            {
                var client = new RestClient(ParametrosGenerales.UriApiOKY);

                var request = new RestRequest("/oky/open-service/v2/giftcards/exchangestatus", Method.POST);

                string json = JsonConvert.SerializeObject(new { exchangeCode = pCodigo });

                request.AddJsonBody(json);
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("token", ParametrosGenerales.ApiKeyOKY);

                var response = await client.ExecuteAsync(request);

                if (response.IsSuccessful)
                {
                    cuponOKY = JsonConvert.DeserializeObject<CuponesOKY>(response.Content);
                }

                return cuponOKY;
            }
            catch (Exception)
            {
                return cuponOKY;
            }
        }

        /// <summary>
        /// Redeems the coupon for the document and returns a two-element array with the transaction
        /// id at index 0 and the confirmation code at index 1. Nothing is caught, so network errors
        /// and every rejection below reach the caller as exceptions.
        /// </summary>
        public async Task<string[]> CanjearAsync(CuponesOKYMinutas pCuponOKYMinutas, DocumentoVenta pDocumentoVenta)
        {
            var client = new RestClient(ParametrosGenerales.UriApiOKY);

            var request = new RestRequest("/oky/open-service/v2/giftcards/exchange", Method.POST);

            // Joins the document key with pipes to form the exchange reference, so FO 3, Serie A,
            // Numero 120 and N B give 3|A|120|B.
            var referencia = string.Format("{0}|{1}|{2}|{3}",
                                 pDocumentoVenta.FO,
                                 pDocumentoVenta.Serie,
                                 pDocumentoVenta.Numero,
                                 pDocumentoVenta.N);

            // Amounts use F2 with the invariant culture, so the decimal point is always a dot
            // whatever the machine's culture; a Saldo of 12.5 is sent as 12.50. Saldo goes out as
            // the exchange amount and Monto as the invoice amount, both as JSON strings. Every
            // value is serialized, so a quote in the coupon code stays inside its string.
            var json = JsonConvert.SerializeObject(new
            {
                exchangeCode = pCuponOKYMinutas.Codigo,
                latamUser = ParametrosGenerales.UsuarioOKY,
                latamBranch = ParametrosGenerales.SucursalOKY,
                exchangeAmount = pCuponOKYMinutas.Saldo.ToString("F2", CultureInfo.InvariantCulture),
                invoiceNumber = pDocumentoVenta.Numero.ToString(),
                invoiceAmount = pCuponOKYMinutas.Monto.ToString("F2", CultureInfo.InvariantCulture),
                exchangeReference = referencia
            });

            request.AddJsonBody(json);
            request.AddHeader("Accept", "application/json");
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("token", ParametrosGenerales.ApiKeyOKY);

            var response = await client.ExecuteAsync(request);

            if (!response.IsSuccessful)
            {
                throw new Exception(string.Format("Error al canjear cupón OKY. HTTP {0}: {1}", (int)response.StatusCode, response.ErrorMessage ?? response.Content));
            }

            if (string.IsNullOrWhiteSpace(response.Content))
            {
                throw new Exception("La respuesta de OKY está vacía.");
            }

            // JObject.Parse throws if the body is not a JSON object. A missing field reads as null
            // through the string casts below.
            var obj = JObject.Parse(response.Content);

            string statusCode = (string)obj["statusCode"];
            string message = (string)obj["message"];
            string confirmationCode = (string)obj["confirmationCode"];
            string transactionId = (string)obj["id"];

            // Only a statusCode of exactly "1" counts as accepted; a missing statusCode is null
            // and fails this test as well.
            if (statusCode != "1")
            {
                throw new Exception("OKY rechazó el canje: " + message);
            }

            // Both ids are required even after acceptance, because the returned array is built
            // from them.
            if (string.IsNullOrWhiteSpace(transactionId))
            {
                throw new Exception("OKY no devolvió el ID de la transacción.");
            }

            if (string.IsNullOrWhiteSpace(confirmationCode))
            {
                throw new Exception("OKY no devolvió el código de confirmación.");
            }

            return new string[] { transactionId, confirmationCode };
        }

        /// <summary>
        /// Reverses a redemption by sending pIdCanje as transactionId together with the service
        /// user, and returns the reverse id. Like CanjearAsync, it throws on every failure instead
        /// of returning null.
        /// </summary>
        public async Task<string> AnularAsync(string pIdCanje)
        {
            var client = new RestClient(ParametrosGenerales.UriApiOKY);
            var request = new RestRequest("/oky/open-service/v1/giftcards/reverse", Method.POST);

            var json = $@"{{
                ""transactionId"": ""{pIdCanje}"",
                ""username"": ""{ParametrosGenerales.UsuarioOKY}""
            }}";

            request.AddJsonBody(json);
            request.AddHeader("Accept", "application/json");
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("token", ParametrosGenerales.ApiKeyOKY);

            var response = await client.ExecuteAsync(request);

            if (!response.IsSuccessful)
            {
                throw new Exception(string.Format("Error al canjear cupón OKY. HTTP {0}: {1}", (int)response.StatusCode, response.ErrorMessage ?? response.Content));
            }

            if (string.IsNullOrWhiteSpace(response.Content))
            {
                throw new Exception("La respuesta de OKY está vacía.");
            }

            var obj = JObject.Parse(response.Content);

            string resultCode = (string)obj["resultCode"];
            string message = (string)obj["message"];

            // Success here means a resultCode of "000", which is a different field and value from
            // the statusCode "1" the exchange call checks.
            if (resultCode != "000")
            {
                throw new Exception("OKY rechazó la anulación: " + message);
            }

            // Both ids must be present for the call to succeed, though only reverseId is returned;
            // transactionId is read just for this check.
            string reverseId = (string)obj["reverseId"];
            string transactionId = (string)obj["transactionId"];

            if (string.IsNullOrWhiteSpace(reverseId))
            {
                throw new Exception("OKY no devolvió el ID de la anulación.");
            }

            if (string.IsNullOrWhiteSpace(transactionId))
            {
                throw new Exception("OKY no devolvió el ID de la transacción.");
            }

            return reverseId;
        }

        #endregion
    }
}

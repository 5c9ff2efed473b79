/*
 * Sends an SMS by calling an HTTP GET endpoint whose URL and API key are read once from
 * ParametrosGenerales at construction.
 */
using ZalleVel.Utils;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZalleVel.Utils
{
    public class SmsProvider
    {
        readonly string apiKey = string.Empty;
        readonly string apiUrl = string.Empty;

        public SmsProvider()
        {
            apiKey = ParametrosGenerales.SmsApiKey;
            apiUrl = ParametrosGenerales.SmsApiUrl;
        }

        public async Task<bool> SendSms(string toNumber, string content)
        {
            Random rnd = new Random();
            // Only the message text is escaped; the id is random in the range 1000 to 999999.
            string url = $"{apiUrl}?msisdn={toNumber}&message={Uri.EscapeDataString(content ?? string.Empty)}&api_key={apiKey}&id={rnd.Next(1000, 1000000)}";

            using (var httpClient = new HttpClient())
            {
                using (var response = await httpClient.GetAsync(url))
                {
                    // Any status other than 200, such as 201 or 202, returns false; network errors
                    // propagate as exceptions.
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
        }
    }
}

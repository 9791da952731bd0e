/*
 * Sends HTTP requests to the API of a chosen system, building a fresh HttpClient and
 * authenticating it on every call. Credentials are read as JSON from configuration under a key
 * built from the request's IdBeltaro. Login results (UX cookies or an ERP JWT) are kept in the
 * distributed cache, so repeated calls skip the login round trip. A 401 reply triggers exactly one
 * retry that bypasses the cache and logs in again. The response body is then checked by
 * GetContent, which turns GraphQL errors or failing status codes into HttpRequestException.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Helpers;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Services
{
    public class LxHttpClient : ILxHttpClient
    {
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IDistributedCache _distributedCache;
        private readonly IConfiguration _configuration;

        /// <summary>
        /// Timeout in seconds applied by GetHttpClient; it defaults to 600 (ten minutes) when the
        /// setting is absent.
        /// </summary>
        private readonly int _httpTimeout;
        /// <summary>
        /// Fallback base address for UX calls, used when the credentials carry no base URL of their
        /// own.
        /// </summary>
        private readonly string _neoxBaseUrl;
        public LxHttpClient(
            IHttpClientFactory httpClientFactory,
            Microsoft.Extensions.Caching.Distributed.IDistributedCache distributedCache,
            IConfiguration configuration)
        {

            _httpClientFactory = httpClientFactory;
            _distributedCache = distributedCache;
            _configuration = configuration;

            _httpTimeout = _configuration.GetValue<int?>("GraphQLCallerTimeout") ?? 600;
            _neoxBaseUrl = _configuration.GetValue<string>("NeoXApiBaseUrl") ?? string.Empty;
        }

        public async Task<string> ExecuteAsync(LxHttpRequest request, Sistema sistema)
        {
            // Because GetContent throws on failure, callers get either the successful body or an
            // exception, never an error body.
            return await GetContent(await Execute(request, sistema, false), request.TipoApi);
        }

        private async Task<HttpResponseMessage> Execute(LxHttpRequest request, Sistema sistema, bool reexecucao)
        {
            // Each call creates a new client, so the auth headers added below never carry over
            // between requests.
            var httpClient = await Authentication(sistema, request.IdBeltaro, reexecucao);
            var responseMessage = await ExecuteHttp(httpClient, request.VerboHttp, request.Path, request.Payload);

            // The retry passes reexecucao as true, which both forces a new login and stops further
            // recursion; at most two requests are sent, and a second 401 is returned and then
            // raised by GetContent.
            if (!reexecucao && responseMessage.StatusCode == HttpStatusCode.Unauthorized)
            {
                responseMessage = await Execute(request, sistema, true);
            }

            return responseMessage;

        }

        private async Task<HttpClient> Authentication(Sistema sistema, int idBeltaro, bool reautentica)
        {
            // For IdBeltaro 42 the key is "Credenciais_42"; a missing or blank value throws before
            // any request is sent.
            string Credenciais = _configuration.GetValue<string>($"Credenciais_{idBeltaro}");
            if (string.IsNullOrWhiteSpace(Credenciais))
                throw new HttpRequestException("Erro ao acessar credenciais.");

            var credenciais = JsonConvert.DeserializeObject<Credenciais>(Credenciais);
            // The id is set from the argument after deserializing, so the cache keys built later
            // use the request's id.
            credenciais.IdBeltaro = idBeltaro;

            switch (sistema)
            {
                case Sistema.BeltaroUx: return await this.LoginUx(credenciais, reautentica);
                case Sistema.TeltaRen: return await this.LoginErp(credenciais, reautentica);
                // Any other system gets a plain client with no base address, timeout or auth
                // headers.
                default: return _httpClientFactory.CreateClient();

            }

        }

        private async Task<HttpClient> LoginUx(Credenciais credenciais, bool reautentica)
        {
            string endpointAddress = credenciais.NeoXApiBaseUrl.TrimEndIfNotNull();
            // The credential URL wins when it is not blank; if both it and the configured fallback
            // are empty, new Uri("") in GetHttpClient throws UriFormatException.
            endpointAddress = string.IsNullOrWhiteSpace(endpointAddress) ? _neoxBaseUrl : endpointAddress;
            // Cria o cliente HTTP
            HttpClient httpClient = this.GetHttpClient(endpointAddress ?? "");


            // Cache
            string cacheKey = $"NeoXAuthHeaders_{credenciais.IdBeltaro}";
            // A cache miss yields null, which ?? turns into "", and Newtonsoft deserializes "" to
            // null, so both a miss and a forced re-login lead into the login branch.
            Dictionary<string, string> authHeaders = reautentica ? null : JsonConvert.DeserializeObject<Dictionary<string, string>>(await _distributedCache.GetStringAsync(cacheKey) ?? "");

            // Se não tem, autentica e armazena no cache
            if (authHeaders == null)
            {
                // Faz o login e recupera as identificações (cookies)
                string json = JsonConvert.SerializeObject(new { UserName = credenciais.User.TrimEndIfNotNull() ?? "", Password = credenciais.Password.TrimEndIfNotNull() ?? "" });
                // Login posts to "Authentication", relative to the client's base address; a
                // failing status throws inside GetContent before the token is checked.
                JToken jToken = JToken.Parse(await GetContent(await ExecuteHttp(httpClient, VerboHttp.Post, "Authentication", json), TipoApi.Rest));

                if (jToken["authenticateJsonResult"] == null)
                    throw new HttpRequestException("Informações de autenticação inválidas");

                // ---> Dirty fix para problema de multiplos domains
                authHeaders = new Dictionary<string, string>();

                // Each entry has a numeric "key" and a "value"; the key's enum name becomes the
                // header name (an undefined number becomes its digits), and a repeated key makes
                // Dictionary.Add throw.
                foreach (var cookie in jToken["authenticateJsonResult"])
                {
                    int neoXAuthHeader = Convert.ToInt32(cookie["key"]);

                    switch (neoXAuthHeader)
                    {
                        case (int)NeoXAuthHeaders.Domain:
                        case (int)NeoXAuthHeaders.AuthorizationToken:
                            continue;
                    }

                    authHeaders.Add(((NeoXAuthHeaders)neoXAuthHeader).ToString(), cookie["value"]?.ToString());
                }

                // The cached headers last at most 8 hours, and they drop sooner if unused for 1
                // hour.
                TimeSpan absoluteExpiration = TimeSpan.FromHours(8);
                TimeSpan slidingExpiration = TimeSpan.FromHours(1);
                await SetCacheInfo(cacheKey, JsonConvert.SerializeObject(authHeaders), absoluteExpiration, slidingExpiration);
            }

            // Headers are added whether they came from the cache or from a fresh login.
            foreach (var authHeader in authHeaders)
            {
                httpClient.DefaultRequestHeaders.Add(authHeader.Key, authHeader.Value);
            }

            return httpClient; ;
        }

        private async Task<HttpClient> LoginErp(Credenciais credenciais, bool reautentica)
        {
            // Cria o cliente HTTP
            HttpClient httpClient = this.GetHttpClient(credenciais.ErpApiBaseUrl);

            // Token de autenticação - V1
            string token = string.Empty;

            // With a fixed token the value comes straight from the credentials, with JWT it comes
            // from a login call, and with none or an unknown type it stays empty.
            switch (credenciais.ErpTipoAutorizacao)
            {
                case ErpTipoAutorizacao.TokenFixo:
                    token = credenciais.ErpToken;
                    break;
                case ErpTipoAutorizacao.TokenJwt:
                    token = await this.AutenticaJwtErp(httpClient, credenciais, reautentica);
                    break;
                case ErpTipoAutorizacao.Nenhuma:
                default:
                    break;
            }

            // This header is always added, so with no authorization the request carries "Bearer "
            // followed by nothing.
            httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);

            return httpClient;
        }

        private async Task<string> AutenticaJwtErp(HttpClient httpClient, Credenciais credenciais, bool reautentica)
        {
            // Cache
            string cacheKey = $"ErpAuthHeaders_{credenciais.IdBeltaro}";

            // This uses a different key prefix from the UX headers, and an empty cached string is
            // treated the same as a miss.
            string token = reautentica ? null : await _distributedCache.GetStringAsync(cacheKey);

            // Se não tem, autentica e guarda no cache
            if (string.IsNullOrEmpty(token))
            {
                // Faz o login e recupera o token
                string json = JsonConvert.SerializeObject(new { Usuario = credenciais.ErpUser.TrimEndIfNotNull() ?? "", Senha = credenciais.ErpPassword.TrimEndIfNotNull() ?? "" });
                // The login uses the same client that later receives the Authorization header, so
                // "v1/Login" resolves against the ERP base address.
                JToken jToken = JToken.Parse(await GetContent(await ExecuteHttp(httpClient, VerboHttp.Post, "v1/Login", json), TipoApi.Rest));

                if (jToken["token"] == null)
                    throw new HttpRequestException("Informações de autenticação inválidas");

                token = jToken["token"].ToString();

                // The token stays cached for at most 6 hours, and for less if unused for 1 hour.
                TimeSpan absoluteExpiration = TimeSpan.FromHours(6);
                TimeSpan slidingExpiration = TimeSpan.FromHours(1);
                await SetCacheInfo(cacheKey, token, absoluteExpiration, slidingExpiration);
            }

            return token;
        }

        private HttpClient GetHttpClient(string baseAddress)
        {
            HttpClient httpClient = _httpClientFactory.CreateClient();
            // The base address must be an absolute URI or the Uri constructor throws; relative
            // paths are resolved against it by standard URI rules.
            httpClient.BaseAddress = new Uri(baseAddress);

            // Define timeout de acordo com a config do Graph
            httpClient.Timeout = TimeSpan.FromSeconds(_httpTimeout);

            return httpClient;
        }

        private async Task SetCacheInfo(string key, string value, TimeSpan absoluteExpiration, TimeSpan slidingExpiration)
        {
            // The entry expires at whichever of the two limits is reached first.
            var cacheOptions = new DistributedCacheEntryOptions
            {
                AbsoluteExpirationRelativeToNow = absoluteExpiration,
                SlidingExpiration = slidingExpiration
            };
            await _distributedCache.SetStringAsync(key, value, cacheOptions);
        }

        private static async Task<HttpResponseMessage> ExecuteHttp(HttpClient httpClient, VerboHttp verboHTTP, string url, string body)
        {
            HttpResponseMessage responseMessage;
            // A body is sent only for Post and Put, as JSON; for Get and Delete it is built but
            // ignored.
            StringContent content = new StringContent(body ?? "");
            switch (verboHTTP)
            {
                case VerboHttp.Get:
                    responseMessage = await httpClient.GetAsync(url);
                    break;
                case VerboHttp.Post:
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    responseMessage = await httpClient.PostAsync(url, content);
                    break;
                case VerboHttp.Delete:
                    responseMessage = await httpClient.DeleteAsync(url);
                    break;
                case VerboHttp.Put:
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    responseMessage = await httpClient.PutAsync(url, content);
                    break;
                default:
                    throw new ArgumentException("Not implemented.");
            }

            return responseMessage;
        }

        private static async Task<string> GetContent(HttpResponseMessage responseMessage, TipoApi tipoApi)
        {
            // The body is read before the status check so that error text can go into the
            // exception.
            string json = await responseMessage.Content.ReadAsStringAsync();

            // GraphQL replies can report "errors" inside the body, so they are checked before the
            // status code.
            if (tipoApi == TipoApi.GraphQl && !string.IsNullOrWhiteSpace(json))
            {
                var jObject = JToken.Parse(json);

                if (jObject.SelectToken("errors") != null)
                    throw new HttpRequestException(jObject.ToString());
            }


            if (!responseMessage.IsSuccessStatusCode)
            {
                // The message is the body, or the response description when the body is blank, and
                // the status code is attached for callers to inspect.
                throw new HttpRequestException(string.IsNullOrWhiteSpace(json) ? responseMessage.ToString() : json, null, responseMessage.StatusCode);
            }

            return json;
        }


    }
}

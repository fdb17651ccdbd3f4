/*
 * Reads tenants from the /tenant/search endpoint. GetItemAsync sends through one static HttpClient
 * shared by all instances. GetItemsAsync uses a new client for each fetch and keeps successful
 * results in a static MemoryCache for Constants.CacheDurationMinutes, keyed by building. A failed
 * lookup gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.ViewModels;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Extensions;
using Microsoft.Extensions.Caching.Memory;

namespace Talmetra.Mobile.OTHVAC.Services
{
    public class TenantDataStore
    {
        /// <summary>
        /// A single shared client is used. Each call puts the latest Token on its own request
        /// message, so calls running together don't share headers.
        /// </summary>
        static HttpClient _client = new HttpClient();
        /// <summary>
        /// Shared by every TenantDataStore. Each entry expires at a fixed time after it is set,
        /// five minutes with the current constant.
        /// </summary>
        static MemoryCache _cache = new MemoryCache(new MemoryCacheOptions());

        /// <summary>
        /// The id must parse as an int, or int.Parse throws FormatException to the caller. The
        /// query is built from a BuildingSearchRequest carrying only that Id, and the first match
        /// or null is returned.
        /// </summary>
        public async Task<TenantModel> GetItemAsync(string id)
        {
            //request to API
            var request = new BuildingSearchRequest
            {
                Id = int.Parse(id)
            };
            var ep = Constants.APIBaseURL + "/tenant/search" + request.ToQueryString();
            var uri = new Uri(ep);
            var message = new HttpRequestMessage(HttpMethod.Get, uri);
            message.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);
            var response = await _client.SendAsync(message);

            if (response.IsSuccessStatusCode)
            {
                var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<TenantModel>>>(await response.Content.ReadAsStringAsync());
                return serviceResponse.Success ? serviceResponse.Data.FirstOrDefault() : null;
            }
            return null;
        }

        public async Task<IEnumerable<TenantModel>> GetItemsAsync(TenantSearchRequest request = null, bool useCache = true)
        {
            try
            {
                List<TenantModel> retVal = null;
                // Only the building id forms the key; for example, BuildingId 12 gives
                // "Tenants:12". A null request or a null BuildingId gives "Tenants:", so such
                // searches share one entry, and no other search field changes the key.
                var cacheKey = $"Tenants:{request?.BuildingId}";

                // With useCache false the lookup is skipped, but a successful fetch still replaces
                // the cached entry.
                if (!useCache || !_cache.TryGetValue(cacheKey, out retVal))
                {
                    var httpClient = new HttpClient();
                    //request for ALL items
                    if (request == null)
                    {
                        request = new TenantSearchRequest();
                    }
                    var ep = Constants.APIBaseURL + "/tenant/search" + request.ToQueryString();
                    var uri = new Uri(ep);
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);
                    var response = httpClient.GetAsync(uri);

                    // Reading Result blocks until the GET completes.
                    if (response.Result.IsSuccessStatusCode)
                    {
                        var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<TenantModel>>>(await response.Result.Content.ReadAsStringAsync());
                        if (serviceResponse.Success)
                        {
                            retVal = serviceResponse.Data;
                            // Only successful responses are stored. After a failure retVal stays
                            // null and nothing is cached, so the next call asks the server again.
                            _cache.Set(cacheKey, retVal, DateTimeOffset.Now.AddMinutes(Constants.CacheDurationMinutes));
                        }
                    }
                }

                return retVal;
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }
    }
}

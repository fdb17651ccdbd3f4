/*
 * Fetches the picker data once per sign-in token and keeps it in a static MemoryCache shared by
 * every instance. The other picker stores create new instances but still reuse one download.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using Newtonsoft.Json;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Requests;

namespace Talmetra.Mobile.OTHVAC.Services
{
    /// <summary>
    /// The buildings, tenants and lease areas the signed-in user may book for, cached per token in
    /// a process-wide memory cache.
    /// </summary>
    public class PickerDataStore
    {
        static MemoryCache _cache = new MemoryCache(new MemoryCacheOptions());

        public async Task<PickerModel> GetItemsAsync(bool useCache = true)
        {
            PickerModel retVal = null;
            // Keying by token keeps one user's data from being served after another user signs in.
            var cacheKey = $"Picker:{Constants.Token}";

            // With useCache false the cache is not read, but a good response still replaces the
            // entry.
            if (!useCache || !_cache.TryGetValue(cacheKey, out retVal))
            {
                var httpClient = new HttpClient();
                var uri = new Uri(Constants.APIBaseURL + "/schedule/picker");
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);
                var response = await httpClient.GetAsync(uri);

                // On a failed status or Success false, retVal stays null and nothing is cached, so
                // the next call tries again.
                if (response.IsSuccessStatusCode)
                {
                    var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<PickerModel>>>(await response.Content.ReadAsStringAsync());
                    if (serviceResponse.Success)
                    {
                        // Only the first element of the list is used; the entry expires
                        // CacheDurationMinutes after this moment.
                        retVal = serviceResponse.Data[0];
                        _cache.Set(cacheKey, retVal, DateTimeOffset.Now.AddMinutes(Constants.CacheDurationMinutes));
                    }
                }
            }

            return retVal;
        }
    }
}

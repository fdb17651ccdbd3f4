/*
 * Client for the schedule and billing REST endpoints. Each method builds its address from
 * Constants.APIBaseURL, sends the current Constants.Token as a Bearer header on a new HttpClient,
 * and unwraps a ServiceResponse whose Data is a list, taking the first entry when one item is
 * wanted. GetItemAsync and GetConfigurationAsync return null for a failed status or a reported
 * failure, and let other exceptions through. GetItemsAsync, CreateItemAsync and
 * GetEstimatedCostAsync turn every failure into null. DeleteItemAsync passes every failure to the
 * caller as an exception. Because the token and base URL are read at call time, changes to them
 * apply to the next request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.ViewModels;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.Extensions;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using System.Text;
using Microsoft.Extensions.Caching.Memory;
using System.Collections;

namespace Talmetra.Mobile.OTHVAC.Services
{
    public class ScheduledRequestDataStore
    {
        /// <summary>
        /// Looks one schedule up through the search endpoint, using a search request with only Id
        /// set. The request's ToQueryString extension forms the query, and the server answers with
        /// a list.
        /// </summary>
        public async Task<ScheduledRequestModel> GetItemAsync(int id)
        {
            var httpClient = new HttpClient();
            var request = new ScheduledRequestSearchRequest
            {
                Id = id
            };
            var ep = Constants.APIBaseURL + "/schedule/search" + request.ToQueryString();
            var uri = new Uri(ep);

            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);
            var response = await httpClient.GetAsync(uri);
            if (response.IsSuccessStatusCode)
            {
                var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<ScheduledRequestModel>>>(await response.Content.ReadAsStringAsync());
                // An empty Data list gives null through FirstOrDefault, the same as a failed
                // response.
                return serviceResponse.Success ? serviceResponse.Data.FirstOrDefault() : null;
            }
            return null;
        }

        /// <summary>
        /// Fetches the request configuration for one lease area, with the id in the path. For
        /// example, id 7 gives /schedule/request-configuration/7.
        /// </summary>
        public async Task<ScheduledRequestConfigurationModel> GetConfigurationAsync(int leaseAreaId)
        {
            var httpClient = new HttpClient();
            var ep = Constants.APIBaseURL + "/schedule/request-configuration/" + leaseAreaId;
            var uri = new Uri(ep);

            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);
            var response = await httpClient.GetAsync(uri);
            if (response.IsSuccessStatusCode)
            {
                var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<ScheduledRequestConfigurationModel>>>(await response.Content.ReadAsStringAsync());
                // The response list is reduced to its first entry, or null when the list is empty
                // or the response reports failure.
                return serviceResponse.Success ? serviceResponse.Data.FirstOrDefault() : null;
            }
            return null;
        }


        /// <summary>
        /// Searches schedules with the given filters. A null request becomes an empty search
        /// request, which asks for all schedules.
        /// </summary>
        public async Task<IEnumerable<ScheduledRequestModel>> GetItemsAsync(ScheduledRequestSearchRequest request = null)
        {
            try
            {
                var httpClient = new HttpClient();
                //request for ALL items
                if (request == null)
                {
                    request = new ScheduledRequestSearchRequest();
                }
                var ep = Constants.APIBaseURL + "/schedule/search" + request.ToQueryString();
                var uri = new Uri(ep);
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);
                // The call is not awaited here. Reading Result on the next line blocks until the
                // response arrives.
                var response = httpClient.GetAsync(uri);

                if (response.Result.IsSuccessStatusCode)
                {
                    var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<ScheduledRequestModel>>>(await response.Result.Content.ReadAsStringAsync());
                    // Returns the Data list as it is. Any failure, including an exception caught
                    // below, gives null.
                    return serviceResponse.Success ? serviceResponse.Data : null;
                }
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// POSTs the model as JSON to /schedule and returns the first item the server sends back.
        /// </summary>
        public async Task<ScheduledRequestModel> CreateItemAsync(ScheduledRequestModel model)
        {

            try
            {
                var httpClient = new HttpClient();
                var ep = Constants.APIBaseURL + "/schedule";
                var uri = new Uri(ep);
                var json = JsonConvert.SerializeObject(model);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);
                var response = httpClient.PostAsync(uri, content);
                if (response.Result.IsSuccessStatusCode)
                {
                    var responseString = await response.Result.Content.ReadAsStringAsync();
                    var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<ScheduledRequestModel>>>(responseString);
                    // The throw carries the raw body, but the catch below swallows it. The caller
                    // therefore sees null for an HTTP error, a reported failure or a network error
                    // alike.
                    if (!serviceResponse.Success)
                        throw new Exception(responseString);
                    // Success is already true here, so this always takes Data[0]. An empty list
                    // throws an out-of-range exception, which the catch turns into null.
                    return serviceResponse.Success ? serviceResponse.Data[0] : null;
                }
            }
            catch (System.Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Cancels a schedule by POSTing an empty text body. When a date is given it is appended to
        /// the path as given; for example, id 42 with date d posts to /schedule/42/cancel/d.
        /// </summary>
        public async Task<ScheduledRequestModel> DeleteItemAsync(int id, string date)
        {
            try
            {
                var client = new HttpClient();
                var url = $"/schedule/{id}/cancel";
                if (date != null)
                {
                    url += '/' + date;
                }
                var uri = new Uri(Constants.APIBaseURL + url);
                var content = new StringContent("", Encoding.UTF8, "text/plain");
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);
                var response = client.PostAsync(uri, content);
                // The body is read before the status is checked, so a failed status can be thrown
                // with the server's own text.
                var responseString = await response.Result.Content.ReadAsStringAsync();
                if (response.Result.IsSuccessStatusCode)
                {
                    var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<ScheduledRequestModel>>>(responseString);
                    // A successful cancel returns the first item of the response, or null when the
                    // list is empty or the response reports failure.
                    return serviceResponse.Success ? serviceResponse.Data.FirstOrDefault() : null;
                }
                else
                    throw new Exception(responseString);
            }
            catch (System.Exception ex)
            {
                // A failed status or a network failure reaches the caller with its error.
                throw;
            }
        }

        /// <summary>
        /// Asks the billing processor for a cost estimate, sending the request as JSON with the
        /// PATCH method.
        /// </summary>
        public async Task<EstimatedCostModel> GetEstimatedCostAsync(CalculateEstimatedCostRequest request)
        {
            var httpClient = new HttpClient();
            try
            {
                var json = JsonConvert.SerializeObject(request);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                // The relative path is resolved against the BaseAddress set below, before
                // SendAsync. Its leading slash resolves from the host root, so a path part of the
                // base URL would not be kept.
                var httpRequest = new HttpRequestMessage(new HttpMethod("PATCH"), "/billing-processor/estimate") 
                {
                    Content = content
                };

                httpClient.BaseAddress = new Uri(Constants.APIBaseURL);
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);

                var response = await httpClient.SendAsync(httpRequest);

                var responseString = await response.Content.ReadAsStringAsync();

                // A failed status throws with the body, and the catch swallows it. The caller gets
                // the first estimate on success and null for any failure.
                if (response.IsSuccessStatusCode)
                {
                    var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<EstimatedCostModel>>>(responseString);
                    return serviceResponse.Success ? serviceResponse.Data[0] : null;
                }
                else
                    throw new Exception(responseString);
            }
            catch (System.Exception e)
            {
            }

            return null;
        }
    }
}

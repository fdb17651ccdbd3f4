/*
 * Loads the calendar occurrences of schedules. One GET to /schedule/calendar returns calendar
 * entries, whose Instances lists are flattened into a single sequence and filtered by status. An
 * exception, a failed status or a reported failure gives null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.ViewModels;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.Extensions;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using System.Linq;

namespace Talmetra.Mobile.OTHVAC.Services
{
    public class ScheduledRequestInstanceDataStore
    {
        public async Task<IEnumerable<ScheduledRequestInstanceModel>> GetItemsAsync(ScheduledRequestSearchRequest request = null)
        {

            try
            {
                var httpClient = new HttpClient();
                //request for ALL items
                if (request == null)
                {
                    // A null request becomes an empty search request, which asks for all items.
                    request = new ScheduledRequestSearchRequest();
                }
                var ep = Constants.APIBaseURL + "/schedule/calendar" + request.ToQueryString();
                var uri = new Uri(ep);
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Constants.Token);
                // TimeSpan(0, 10, 0) is hours, minutes and seconds, so this call waits up to ten
                // minutes.
                httpClient.Timeout = new TimeSpan(0, 10, 0);
                var response = await httpClient.GetAsync(uri);
                if (response.IsSuccessStatusCode)
                {
                    var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<List<CalendarModel>>>(await response.Content.ReadAsStringAsync());
                    if (serviceResponse.Success)
                    {
                        // The sequence is lazy: SelectMany and Where run only when the caller
                        // enumerates it, after this try block has ended, so errors raised then are
                        // not caught here. A null status list keeps every instance. With a list
                        // holding only Active, for example, only instances whose Status is in that
                        // list are kept.
                        return serviceResponse.Data
                            .SelectMany(p => p.Instances)
                            .Where(p => request == null || request.ScheduledRequestStatuses == null || request.ScheduledRequestStatuses.Contains(p.Status));
                    }
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
            return null;
        }
    }
}

/*
 * Adds PatchAsync to HttpClient. It wraps the content in a PATCH request for the URI and sends it
 * through SendAsync, so the client's defaults apply.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Talmetra.Mobile.OTHVAC.Extensions
{
    public static class HttpClientExtensions
    {
        public static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, System.Uri requestUri, HttpContent content)
        {
            HttpRequestMessage request = new HttpRequestMessage(new HttpMethod("PATCH"), requestUri.ToString()) { Content = content };
            return await client.SendAsync(request);
        }
    }
}

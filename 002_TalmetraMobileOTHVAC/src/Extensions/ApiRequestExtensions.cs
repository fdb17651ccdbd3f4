using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Talmetra.Mobile.OTHVAC.Requests;

namespace Talmetra.Mobile.OTHVAC.Extensions
{
    public static class ApiRequestExtensions
    {
        /// <summary>
        /// Writes each property that holds a value as "?Name=value&amp;...", a list as one key per
        /// item; properties left null are skipped, and no property at all gives an empty string.
        /// </summary>
        public static string ToQueryString(this ApiRequest request)
        {
            var pairs = new List<string>();
            foreach (var property in request.GetType().GetProperties())
            {
                var value = property.GetValue(request);
                var values = value is IEnumerable items && !(value is string) ? items : new[] { value };
                foreach (var item in values)
                {
                    if (item != null)
                    {
                        pairs.Add(property.Name + "=" + Uri.EscapeDataString(Convert.ToString(item, CultureInfo.InvariantCulture)));
                    }
                }
            }
            return pairs.Count == 0 ? string.Empty : "?" + string.Join("&", pairs);
        }
    }
}

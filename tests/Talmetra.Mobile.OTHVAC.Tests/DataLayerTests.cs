/*
 * Checks data-layer helpers that need no server: how a search request becomes a query string, how
 * UnspecificDateTime converts to DateTime, and how Constants.APIBaseURL picks its address. The URL
 * test changes process-wide state, both the TALMETRA_API_URL variable and
 * Constants.SelectedEnvironment, and restores both in its finally block so later tests see
 * production settings and the earlier variable value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Extensions;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Requests;
using Xunit;

namespace Talmetra.Mobile.OTHVAC.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void QueryStringWritesSetValuesListsAsRepeatedKeysAndEscapes()
        {
            var query = new ScheduledRequestSearchRequest
            {
                BuildingId = 7,
                StartDate = "12/1/2026 12:00:00 AM",
                ScheduledRequestStatuses = new List<ScheduledRequestStatusComputed> { ScheduledRequestStatusComputed.Active, ScheduledRequestStatusComputed.Running },
            }.ToQueryString();

            Assert.StartsWith("?", query);
            // Dropping the leading ? and splitting on & gives key=value pairs, so the checks below
            // do not depend on their order.
            var pairs = query.Substring(1).Split('&');
            Assert.Contains("BuildingId=7", pairs);
            // Slashes, spaces and colons are percent-encoded: / as %2F, space as %20 and : as %3A.
            Assert.Contains("StartDate=12%2F1%2F2026%2012%3A00%3A00%20AM", pairs);
            // A list writes its key once per item, so two statuses give two
            // ScheduledRequestStatuses pairs.
            Assert.Contains("ScheduledRequestStatuses=Active", pairs);
            Assert.Contains("ScheduledRequestStatuses=Running", pairs);
            // Properties left unset, such as TenantId and EndDate, must not appear at all.
            Assert.DoesNotContain(pairs, p => p.StartsWith("TenantId=") || p.StartsWith("EndDate="));
        }

        [Fact]
        public void DateWithOnlyATimeHasNoValueAndTheConverterGivesDateTimes()
        {
            // Built from a null date, the value still has no date after only its time is set.
            UnspecificDateTime timeOnly = (DateTime?)null;
            timeOnly.Time = new TimeSpan(9, 30, 0);
            // Cast to DateTime it yields MinValue, while the nullable cast yields null.
            Assert.Equal(DateTime.MinValue, (DateTime)timeOnly);
            Assert.Null((DateTime?)timeOnly);

            UnspecificDateTime evening = new DateTime(2026, 12, 1, 18, 0, 0);
            // The converter obtained through TypeDescriptor gives the same date and time for both
            // DateTime and DateTime? targets.
            var converter = TypeDescriptor.GetConverter(typeof(UnspecificDateTime));
            Assert.Equal(new DateTime(2026, 12, 1, 18, 0, 0), converter.ConvertTo(evening, typeof(DateTime)));
            Assert.Equal(new DateTime(2026, 12, 1, 18, 0, 0), converter.ConvertTo(evening, typeof(DateTime?)));
        }

        [Fact]
        public void ApiUrlSettingOverridesTheEnvironmentSwitch()
        {
            var saved = Environment.GetEnvironmentVariable("TALMETRA_API_URL");
            try
            {
                // With the variable cleared, the selected environment decides the URL.
                Environment.SetEnvironmentVariable("TALMETRA_API_URL", null);
                Constants.SelectedEnvironment = EnvironmentType.Integration;
                Assert.Equal("https://int-api.service.example", Constants.APIBaseURL);

                // Once set, the variable wins over the environment choice.
                Environment.SetEnvironmentVariable("TALMETRA_API_URL", "http://127.0.0.1:5999");
                Assert.Equal("http://127.0.0.1:5999", Constants.APIBaseURL);
            }
            finally
            {
                // Restores production and the old variable value even when an assertion above
                // failed.
                Constants.SelectedEnvironment = EnvironmentType.Production;
                Environment.SetEnvironmentVariable("TALMETRA_API_URL", saved);
            }
        }
    }
}

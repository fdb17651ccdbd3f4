/*
 * Exercises AuthService and the app's data stores directly against the API server that
 * ApiServer.EnsureStarted brings up, without any pages. Tests that need a user sign in first
 * through ApiServer.SignIn, then call a store and check its answer against the seeded users, lease
 * areas and weekly series. The Instances helper builds a fourteen-day search for one lease area,
 * so the series tests can read weekdays and statuses from what comes back. The cancellation test
 * changes server data, so it compares the lists before and after the change rather than fixed
 * counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.Tests.Support;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Talmetra.Mobile.OTHVAC.Tests
{
    /// <summary>The app's data calls, answered by the API stand-in with its seeded data.</summary>
    public class ApiTests
    {
        /// <summary>
        /// Seeded accounts; each test pairs one with its password literal when it signs in.
        /// </summary>
        const string Alice = "alice@acme.example", Bob = "bob@harborpoint.example";
        // Bob's weekly series in lease area 2 runs on Tuesday, Thursday and Saturday.
        const int BobsSeries = 3;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test method and the
        /// server is up before any call.
        /// </summary>
        public ApiTests() => ApiServer.EnsureStarted();

        [Fact]
        public async Task WrongPasswordFailsAndAGoodOneStoresTheUser()
        {
            // A wrong password makes Login return false rather than throw, and the next step shows
            // a failed attempt does not block a later good one.
            Assert.False(await AuthService.Login(new LoginViewModel { Email = Alice, Password = "wrong" }));

            Assert.True(await AuthService.Login(new LoginViewModel { Email = Alice, Password = "alice123" }));
            // A successful login leaves the user in the AuthModel store under key 1, together with
            // the token and the user's context.
            var stored = await DependencyService.Get<IAsyncDataStore<AuthModel>>().GetItemAsync(1);
            Assert.Equal(Alice, stored.Email);
            Assert.Equal(Constants.Token, stored.Token);
            // Single also requires Alice's context to hold exactly one lease area.
            Assert.Equal("Floor 12", stored.Context.LeaseAreas.Single().Name);
        }

        [Fact]
        public async Task UnknownEmailFailsThePasswordReset()
        {
            // An address with no account makes ForgotPassword return false.
            Assert.False(await AuthService.ForgotPassword(new ForgotPasswordViewModel { Email = "nobody@acme.example" }));
        }

        [Fact]
        public async Task WeeklySeriesListsOnItsWeekdaysOnly()
        {
            // Series lookups need a signed-in user, and series 3 belongs to Bob.
            await ApiServer.SignIn(Bob, "bob123");

            // Keeps only the occurrences of series 3 in the window and reads the weekday of each.
            var days = (await Instances(2)).Where(i => i.ScheduledRequestId == BobsSeries).Select(i => i.StartDate.DayOfWeek).ToList();

            // A fourteen-day span holds each weekday twice, so three weekdays × 2 = 6 occurrences
            // are expected.
            Assert.Equal(6, days.Count);
            Assert.All(days, day => Assert.Contains(day, new[] { DayOfWeek.Tuesday, DayOfWeek.Thursday, DayOfWeek.Saturday }));
        }

        [Fact]
        public async Task CancelledOccurrenceShowsAsCancelledWhileTheRestStay()
        {
            await ApiServer.SignIn(Bob, "bob123");
            // Only future occurrences, so the one cancelled below lies after today.
            var coming = (await Instances(2)).Where(i => i.ScheduledRequestId == BobsSeries && i.StartDate > DateTime.Today).ToList();

            // Passing a date cancels just that occurrence; the date is sent in yyyy-MM-dd form.
            await new ScheduledRequestDataStore().DeleteItemAsync(BobsSeries, coming[0].StartDate.ToString("yyyy-MM-dd"));

            var after = (await Instances(2)).Where(i => i.ScheduledRequestId == BobsSeries && i.StartDate > DateTime.Today).ToList();
            // The cancelled occurrence still lists, so the dates before and after match one for
            // one.
            Assert.Equal(coming.Select(i => i.StartDate), after.Select(i => i.StartDate));
            // The first coming occurrence now reports Cancelled, while every later one stays
            // Active.
            Assert.Equal(ScheduledRequestStatusComputed.Cancelled, after[0].Status);
            Assert.All(after.Skip(1), i => Assert.Equal(ScheduledRequestStatusComputed.Active, i.Status));
        }

        [Fact]
        public async Task DurationOverTheConfiguredMaximumIsNotCreated()
        {
            await ApiServer.SignIn(Alice, "alice123");
            var store = new ScheduledRequestDataStore();
            // The limits come from lease area 1's configuration, so the test follows whatever
            // minimum start date and maximum duration the server holds.
            var configuration = await store.GetConfigurationAsync(1);
            var request = new ScheduledRequestModel
            {
                ServiceType = new CommonModel { Id = 1 },
                LeaseArea = new CommonModel { Id = 1 },
                ScheduledRequestType = ScheduledRequestType.OneTimeActivation,
                StartDate = ((DateTime)configuration.MinStartDate).AddDays(1),
                StartTime = new TimeSpan(19, 0, 0),
                Duration = TimeSpan.FromMinutes(configuration.MaxRequestDuration + 30),
            };

            // Thirty minutes over the maximum makes CreateItemAsync return null rather than throw.
            Assert.Null(await store.CreateItemAsync(request));

            // Exactly the maximum is accepted, so the limit is inclusive; e.g. with a maximum of
            // 540 minutes, 570 fails and 540 passes.
            request.Duration = TimeSpan.FromMinutes(configuration.MaxRequestDuration);
            Assert.NotNull(await store.CreateItemAsync(request));
        }

        [Fact]
        public async Task LeaseAreaPickerNarrowsAreasByBuildingAndTenant()
        {
            await ApiServer.SignIn(Bob, "bob123");
            var store = new LeaseAreaPickerDataStore();

            // With no filter Bob sees all four areas; a building narrows them to 1 to 3, and
            // adding a tenant leaves 2 and 3, in id order.
            Assert.Equal(new[] { 1, 2, 3, 4 }, (await store.GetItemsAsync()).Select(a => a.Id));
            Assert.Equal(new[] { 1, 2, 3 }, (await store.GetItemsAsync(new LeaseAreaSearchRequest { BuildingId = 1 })).Select(a => a.Id));
            Assert.Equal(new[] { 2, 3 }, (await store.GetItemsAsync(new LeaseAreaSearchRequest { BuildingId = 1, TenantId = 2 })).Select(a => a.Id));
        }

        /// <summary>Two weeks of one lease area from today, asked for as the list page asks.</summary>
        static async Task<List<ScheduledRequestInstanceModel>> Instances(int leaseAreaId)
        {
            // Both dates are midnights fourteen days apart, written in the MM/d/yyyy hh:mm:ss tt
            // pattern of the current culture.
            var request = new ScheduledRequestSearchRequest
            {
                LeaseAreaId = leaseAreaId,
                StartDate = DateTime.Now.Date.ToString("MM/d/yyyy hh:mm:ss tt"),
                EndDate = DateTime.Now.Date.AddDays(14).ToString("MM/d/yyyy hh:mm:ss tt"),
            };
            // ToList materialises the result so callers can filter and index it more than once.
            return (await new ScheduledRequestInstanceDataStore().GetItemsAsync(request)).ToList();
        }
    }
}

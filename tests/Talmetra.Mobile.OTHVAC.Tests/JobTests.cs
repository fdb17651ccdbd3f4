/*
 * Drives whole user tasks through the app as it runs on the simulated Android phone, starting from
 * MainActivity through PhoneApp helpers such as StartFresh, SignIn, Launch, TapLabel, Type and
 * Click. Page changes and data loads are awaited with Phone.WaitFor and On<T>, and property
 * changes made directly on views are wrapped in Phone.Run. What the user sees is read back through
 * Texts, Rows and Find, while side effects are checked on the phone's records of dialled numbers,
 * mails and dialogs, or in the JNI call log. Several tests save building, tenant and area choices
 * in the local stores first, as an earlier session would have left them.
 */
using System;
using System.Collections;
using System.Linq;
using Android.App;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.CustomControl;
using Talmetra.Mobile.OTHVAC.Droid;
using Talmetra.Mobile.OTHVAC.Droid.Services;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Talmetra.Mobile.OTHVAC.Views;
using Talmetra.Mobile.OTHVAC.Views.Public;
using Talmetra.Mobile.OTHVAC.Views.Request;
using Talmetra.Mobile.OTHVAC.Views.Request.Modal;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static Talmetra.Mobile.OTHVAC.Tests.Support.PhoneApp;
using Application = Xamarin.Forms.Application;

namespace Talmetra.Mobile.OTHVAC.Tests
{
    /// <summary>DESIGN's jobs, each done as a user does it on the phone, from MainActivity on.</summary>
    public class JobTests
    {
        /// <summary>
        /// Computed on each read, so a test running across midnight sees the new day.
        /// </summary>
        static DateTime Tomorrow => DateTime.Today.AddDays(1);

        [Fact]
        public void Job01_StartShowsSignInOrTheStoredUsersListWithTheStoredPicks()
        {
            // With no stored user, the first page StartFresh returns is the sign-in page.
            Assert.IsType<SigninPage>(StartFresh());
            // Signing in stores Bob, so the later Launch finds a stored user.
            SignIn(Bob, BobPassword);
            // What an earlier session chose for a new request.
            DependencyService.Get<IAsyncDataStore<BuildingPickerModel>>().SaveItemAsync(new BuildingPickerModel { Id = 2, Name = "Riverside Plaza" }).Wait();
            DependencyService.Get<IAsyncDataStore<TenantPickerModel>>().SaveItemAsync(new TenantPickerModel { Id = 3, Name = "Cedar Design" }).Wait();
            DependencyService.Get<IAsyncDataStore<LeaseAreaPickerModel>>().SaveItemAsync(new LeaseAreaPickerModel { Id = 4, Name = "Suite 300" }).Wait();

            // Launch starts the app again; with a stored user it goes straight to the list.
            Assert.IsType<ListPage>(Launch());

            Assert.IsType<MainPage>(Application.Current.MainPage);
            Assert.Equal(Bob, Constants.User.Email);
            // The picks saved above are loaded into SharedContext when the app starts.
            Assert.Equal(("Riverside Plaza", "Cedar Design", "Suite 300"), (SharedContext.SelectedBuilding.Name, SharedContext.SelectedTenant.Name, SharedContext.SelectedArea.Name));
        }

        [Fact]
        public void Job02_SignInAfterAWrongPasswordAndTheHiddenEnvironmentPicker()
        {
            var page = StartFresh();
            // Five taps on the Login label open the hidden environment list in popupLoadingView.
            for (var tap = 0; tap < 5; tap++)
                TapLabel(page, "Login");
            Assert.True(Find<ContentView>(page, "popupLoadingView").IsVisible);
            // Row 1 of lstEnvironments selects Integration, as the assertion after OK expects.
            Phone.Run(() => page.FindByName<ListView>("lstEnvironments").NotifyRowTapped(1));
            Click(page, "OK");
            Assert.Equal(EnvironmentType.Integration, Constants.SelectedEnvironment);

            Type(page, "txtEmail", Alice);
            // A near-miss password keeps the app on sign-in and shows the failure message.
            Type(page, "txtPassword", "alice321");
            Click(page, "Login");
            Phone.WaitFor(() => Find<Label>(page, "lblMessage").Text == "Login was unsuccessful.  Please check your username and/or password.");
            Assert.IsType<SigninPage>(Phone.PageInView);

            Type(page, "txtPassword", AlicePassword);
            Click(page, "Login");
            // On<ListPage> waits until the list page is the one in view.
            On<ListPage>();
            Assert.Equal("Alice", Constants.User.FirstName);
        }

        [Fact]
        public void Job03_ForgotPasswordSendsTheLinkAndGoesBack()
        {
            // TapLabel finds a label by its text and taps it.
            TapLabel(StartFresh(), "Forgot Password?");
            var page = On<ForgotPasswordPage>();
            Type(page, "txtEmail", Bob);
            Click(page, "Send Link");

            // WaitFor returns the dialog once it is non-null, so its title can be read.
            var dialog = Phone.WaitFor(() => Phone.Dialog);
            Assert.Equal("Success", dialog.Title);
            // Dismissing the success dialog returns to sign-in.
            Phone.Tap("OK");
            On<SigninPage>();
        }

        [Fact]
        public void Job04_CallAndEmailSupportFromSignInAndForgotPassword()
        {
            var signIn = StartFresh();
            // Counts are taken first, so only this test's calls and mails are compared below.
            var calls = Phone.Dialled.Count;
            var mails = Phone.Mails.Count;

            // The two pages show different numbers, yet both taps are expected to dial
            // Constants.SupportNumber.
            TapLabel(signIn, "555-010-0199");
            TapLabel(signIn, "support@helpdesk.example");
            TapLabel(signIn, "Forgot Password?");
            var forgot = On<ForgotPasswordPage>();
            TapLabel(forgot, "555-010-0100");
            TapLabel(forgot, "support@helpdesk.example");

            Assert.Equal(new[] { Constants.SupportNumber, Constants.SupportNumber }, Phone.Dialled.Skip(calls));
            // Each mail carries the fixed subject and goes to Constants.SupportEmail; Single fails
            // if a mail has more than one recipient.
            Assert.All(Phone.Mails.Skip(mails), mail => Assert.Equal(("Mobile Support Request", Constants.SupportEmail), (mail.Subject, mail.To.Single())));
            Assert.Equal(2, Phone.Mails.Count - mails);
        }

        [Fact]
        public void Job05_SideMenuShowsTheUserAndOpensTheListLiveHelpAndLogout()
        {
            StartFresh();
            SignIn(Bob, BobPassword);
            var main = (MainPage)Phone.Run(() => Application.Current.MainPage);
            // Shows the flyout and returns the menu list once MenuPage is in view.
            ListView Open()
            {
                Phone.Run(() => main.IsPresented = true);
                return Find<ListView>(On<MenuPage>(), "Menu");
            }

            var menu = Open();
            // The menu shows the user's full name and email.
            Assert.Contains("Bob Baker", Texts(Phone.PageInView));
            Assert.Contains(Bob, Texts(Phone.PageInView));
            // Row 0 opens the list and closes the flyout; row 1 is Live Help and row 2 logs out.
            TapRow(menu, 0);
            Phone.WaitFor(() => !main.IsPresented);
            On<ListPage>();

            menu = Open();
            TapRow(menu, 1);
            // After row 1 the flyout closes and the menu's selection is back on the list entry.
            Phone.WaitFor(() => !main.IsPresented && ((Core.MenuItem)menu.SelectedItem).Id == MenuItemType.ScheduledRequestList);

            TapRow(Open(), 2);
            On<SigninPage>();
        }

        [Fact]
        public void Job06_ListShowsOwnRequestsOfTheNextWeekSortedWithStatusAndCost()
        {
            StartFresh();
            var list = SignIn(Bob, BobPassword);
            // Loaded waits for the list to fill and returns its rows.
            var rows = Loaded(list, "lstRequests");

            var requests = rows.Select(r => (ScheduledRequestViewModel)r.BindingContext).ToList();
            Assert.NotEmpty(requests);
            // Each row names Bob by surname, so only his own requests show.
            Assert.All(rows, row => Assert.Contains("Baker", Texts(row)));
            Assert.Equal(requests.OrderBy(r => r.StartDateTime), requests);
            // The default view covers today to seven days on, in start order.
            Assert.All(requests, r => Assert.InRange(r.StartDateTime, DateTime.Today, DateTime.Today.AddDays(7)));
            // Bob's weekly series on Floor 14: two hours at 70 an hour.
            var floor14 = rows.Select(Texts).Where(t => t.Contains("Floor 14")).ToList();
            Assert.NotEmpty(floor14);
            Assert.All(floor14, texts =>
            {
                // Two hours at 70 an hour gives 140, formatted in the current culture's currency.
                Assert.Contains(140m.ToString("C"), texts);
                Assert.Contains(texts, t => t == "Scheduled" || t == "Running");
            });

            // On a phone set to German, whose dates read otherwise, the list loads too.
            InCulture("de-DE", () =>
            {
                // Pulling to refresh reloads the list under de-DE, where dates use day-first order
                // and other separators.
                Phone.Run(() => list.Descendants().OfType<RefreshView>().Single().IsRefreshing = true);
                return Loaded(list, "lstRequests");
            });
            // An empty message label means the reload under German culture gave no error.
            Assert.Equal("", Find<Label>(list, "lblMessage").Text);
        }

        [Fact]
        public void Job07_FilterAndSortTheListThenClearTheFilter()
        {
            StartFresh();
            var list = SignIn(Bob, BobPassword);
            Loaded(list, "lstRequests");
            // Toolbar item 1 opens the filter page.
            Phone.Run(() => ((IMenuItemController)list.ToolbarItems[1]).Activate());
            var filter = On<FilterModal>();
            Phone.Run(() =>
            {
                filter.FindByName<Picker>("pckSort").SelectedIndex = 1;       // Latest to earliest
                filter.FindByName<Picker>("pckRecurrence").SelectedIndex = 5; // Tuesday
                filter.FindByName<Picker>("pckTimeframe").SelectedIndex = 2;  // Next 14 days
            });

            // Building, tenant and area are picked in that order, each by typing search text until
            // one row is left.
            Pick<SelectBuildingModal>(() => TapLabel(filter, "All"), "lstBuildings", "harbor", "Harbor Point Tower");
            Pick<SelectTenantModal>(() => Tap(Find<Label>(filter, "lblTenant")), "lstTenant", "bright", "Bright Analytics");
            Pick<SelectAreaModal>(() => Tap(Find<Label>(filter, "lblLeaseArea")), "lstAreas", "14", "Floor 14");
            var shown = Texts(filter);
            // Each label is followed in the page's text by the value chosen for it.
            Assert.Equal(new[] { "Harbor Point Tower", "Bright Analytics", "Floor 14" }, new[] { "Building Name", "Tenant Name", "Area" }.Select(label => shown[shown.IndexOf(label) + 1]));
            Click(filter, "Apply Filters");

            var filtered = Loaded(On<ListPage>(), "lstRequests").Select(r => (ScheduledRequestViewModel)r.BindingContext).ToList();
            Assert.NotEmpty(filtered);
            // Only Floor 14 remains, and in latest-first order.
            Assert.All(filtered, r => Assert.Equal("Floor 14", r.Model.LeaseArea.Name));
            Assert.Equal(filtered.OrderByDescending(r => r.StartDateTime), filtered);
            // Some rows lie beyond seven days, which the 14-day timeframe lets in.
            Assert.Contains(filtered, r => r.StartDateTime > DateTime.Today.AddDays(7));

            Phone.Run(() => ((IMenuItemController)list.ToolbarItems[1]).Activate());
            // Clear Filters brings back the default: earliest first and within seven days.
            Click(On<FilterModal>(), "Clear Filters");
            var cleared = Loaded(On<ListPage>(), "lstRequests").Select(r => (ScheduledRequestViewModel)r.BindingContext).ToList();
            Assert.Equal(cleared.OrderBy(r => r.StartDateTime), cleared);
            Assert.All(cleared, r => Assert.True(r.StartDateTime < DateTime.Today.AddDays(7)));

            // Opens a picker page, narrows its list with the search text, taps the one row left and applies it.
            void Pick<T>(Action open, string listName, string search, string name) where T : Page
            {
                open();
                var picker = On<T>();
                // Waits for more than one row so the search below has a full list to narrow.
                Phone.WaitFor(() => ((IList)Find<ItemsView>(picker, listName).ItemsSource).Count > 1);
                Type(picker, "txtFilter", search);
                // Single fails unless the search text leaves exactly one row.
                var row = Rows(Find<ItemsView>(picker, listName)).Single();
                Assert.Contains(name, Texts(row));
                Tap(row);
                Click(picker, "Apply");
                On<FilterModal>();
            }
        }

        [Fact]
        public void Job08_ChooseBuildingTenantAndAreaForANewRequest()
        {
            StartFresh();
            var list = SignIn(Bob, BobPassword);
            // Counts today's active and running occurrences straight from the store, for the
            // greeting text checked below.
            var today = new ScheduledRequestInstanceDataStore().GetItemsAsync(new ScheduledRequestSearchRequest
            {
                StartDate = DateTime.Today.ToString("MM/d/yyyy hh:mm:ss tt"),
                EndDate = Tomorrow.ToString("MM/d/yyyy hh:mm:ss tt"),
                ScheduledRequestStatuses = new[] { ScheduledRequestStatusComputed.Active, ScheduledRequestStatusComputed.Running }.ToList(),
            }).Result.Count();
            // On a phone set to German, whose dates read otherwise.
            var create = InCulture("de-DE", () =>
            {
                // The add button is clicked under de-DE so the create page loads its data with
                // German date formats.
                Phone.Run(() => ((IButtonController)list.FindByName<ImageButton>("AddItemButton")).SendClicked());
                var page = On<CreatePage>();
                // The greeting must hold the store's count, e.g. 2 gives "You have 2 OT HVAC
                // requests scheduled for today".
                Phone.WaitFor(() => Texts(page).Contains($"You have {today} OT HVAC requests scheduled for today"));
                return page;
            });

            Choose<SelectBuildingModal>("Select Building", "lstBuildings", "Riverside Plaza");
            Choose<SelectTenantModal>("Select Tenant", "lstTenant", "Cedar Design");
            Choose<SelectAreaModal>("Select Area", "lstAreas", "Suite 300");

            // With all three choices made, Submit is enabled.
            Assert.True(Find<Button>(create, "btnSubmit").IsEnabled);
            // Waits for the area store to hold area 4 under key 1 before the other stores are
            // read.
            Phone.WaitFor(() => DependencyService.Get<IAsyncDataStore<LeaseAreaPickerModel>>().GetItemAsync(1).Result?.Id == 4);
            Assert.Equal(2, DependencyService.Get<IAsyncDataStore<BuildingPickerModel>>().GetItemAsync(1).Result.Id);
            Assert.Equal(3, DependencyService.Get<IAsyncDataStore<TenantPickerModel>>().GetItemAsync(1).Result.Id);
            // Each picker store keeps just one item, the latest choice.
            Assert.Equal(2, DependencyService.Get<IAsyncDataStore<BuildingPickerModel>>().GetItemsAsync().Result.Single().Id);
            Assert.Equal(3, DependencyService.Get<IAsyncDataStore<TenantPickerModel>>().GetItemsAsync().Result.Single().Id);
            Assert.Equal(4, DependencyService.Get<IAsyncDataStore<LeaseAreaPickerModel>>().GetItemsAsync().Result.Single().Id);
            Click(create, "Next");
            // Next carries the chosen area on to the details page.
            Assert.Contains("Suite 300", Texts(On<CreateDetailsPage>()));

            void Choose<T>(string label, string listName, string name) where T : Page
            {
                TapLabel(create, label);
                var picker = On<T>();
                // Rows load after the picker opens, so it waits for a row showing the name.
                var row = Phone.WaitFor(() => Rows(Find<ItemsView>(picker, listName)).FirstOrDefault(r => Texts(r).Contains(name)));
                Tap(row);
                Click(picker, "Apply");
                On<CreatePage>();
                // Waits until the create page shows the chosen name.
                Phone.WaitFor(() => Texts(create).Contains(name));
            }
        }

        [Fact]
        public void Job09_RequestDetailsWithAWeeklyRecurrenceAreConfirmedAndCreated()
        {
            StartFresh();
            SignIn(Bob, BobPassword);
            DependencyService.Get<IAsyncDataStore<BuildingPickerModel>>().SaveItemAsync(new BuildingPickerModel { Id = 2, Name = "Riverside Plaza" }).Wait();
            DependencyService.Get<IAsyncDataStore<TenantPickerModel>>().SaveItemAsync(new TenantPickerModel { Id = 3, Name = "Cedar Design" }).Wait();
            DependencyService.Get<IAsyncDataStore<LeaseAreaPickerModel>>().SaveItemAsync(new LeaseAreaPickerModel { Id = 4, Name = "Suite 300" }).Wait();
            var list = (ListPage)Launch();
            Phone.Run(() => ((IButtonController)list.FindByName<ImageButton>("AddItemButton")).SendClicked());
            Click(On<CreatePage>(), "Next");
            var page = On<CreateDetailsPage>();

            // Riverside Plaza books 2 to 9 hours; Suite 300 costs 55 an hour.
            Phone.WaitFor(() => ((View)page.FindByName<Picker>("pckService").Parent).IsVisible && !page.ViewModel.IsBusy);
            // The hour picker's first entry is the building's 2-hour minimum.
            Assert.Equal("2 hours", Phone.Run(() => page.FindByName<Picker>("pckHour").Items[0]));
            Phone.Run(() => page.FindByName<DatePicker>("dtStartTime").Date = Tomorrow);
            // Pause lets the page handle the date change before the time changes.
            Pause();
            Phone.Run(() => page.FindByName<TimePicker>("tmStart").Time = new TimeSpan(19, 0, 0));
            Pause();
            // Index 1 is 3 hours, and 3 × 55 = 165.
            Phone.Run(() => page.FindByName<Picker>("pckHour").SelectedIndex = 1);
            Type(page, "txtComments", "Late shift");
            Phone.WaitFor(() => Find<Label>(page, "lblCost").Text == 165m.ToString("C"));

            // The recurrence label starts as One-time only and opens the recurrence page.
            TapLabel(page, "One-time only");
            var recurrence = On<RecurranceModal>();
            var switches = Phone.Run(() => recurrence.Descendants().OfType<Switch>().ToList());
            // Switch 0 turns on weekly repetition; switches 1 to 7 are the weekdays, Sunday first
            // as DayOfWeek numbers them, e.g. Tuesday (2) is switch 3.
            Phone.Run(() => switches[0].IsToggled = true);
            Assert.False(Find<Button>(recurrence, "btnSubmit").IsEnabled); // weekly, but no weekday yet
            Phone.Run(() => switches[1 + (int)Tomorrow.DayOfWeek].IsToggled = true);
            Click(recurrence, "Apply");
            // Expected summary: tomorrow's weekday and an end one year after tomorrow at 19:00, as
            // a short date.
            var weekly = $"Recurs every {Tomorrow.DayOfWeek} until {Tomorrow.AddHours(19).AddYears(1).ToShortDateString()}";
            Phone.WaitFor(() => Texts(On<CreateDetailsPage>()).Contains(weekly));

            // Back from the recurrence with that weekday taken off, the page no longer names it; then it is put on again.
            foreach (var on in new[] { false, true })
            {
                // Reads the current label so the tap hits whatever text the page shows now.
                TapLabel(page, Phone.Run(() => page.ViewModel.RecurrenceLabel));
                recurrence = On<RecurranceModal>();
                Phone.Run(() => recurrence.Descendants().OfType<Switch>().ElementAt(1 + (int)Tomorrow.DayOfWeek).IsToggled = on);
                if (on)
                    Click(recurrence, "Apply");
                else
                    Phone.Run(() => recurrence.Navigation.PopAsync());
                Phone.WaitFor(() => Texts(On<CreateDetailsPage>()).Contains(weekly) == on);
            }

            Click(page, "Submit");
            // Submit asks for confirmation, and the question includes the cost.
            Assert.Equal("Please Confirm", Phone.WaitFor(() => Phone.Dialog).Title);
            Assert.Contains(165m.ToString("C"), Phone.Dialog.Message);
            Phone.Tap("Yes");
            // After Yes, the success page leads back to the list.
            Click(On<SuccessPage>(), "View Requests");

            var created = Loaded(On<ListPage>(), "lstRequests").Select(Texts).Single(t => t.Contains("Suite 300"));
            // The row shows tomorrow at 19:00 with weekday, month name, day and year.
            Assert.Contains(Tomorrow.AddHours(19).ToString("dddd - MMMM d, yyyy h:mm tt"), created);
            // 19:00 plus 3 hours ends at 22:00; the year-1 date serves only to format the time.
            Assert.Contains($"Until {new DateTime(1, 1, 1, 22, 0, 0):h:mm tt} - 3hrs 0mins", created);
            Assert.Contains(165m.ToString("C"), created);
        }

        [Fact]
        public void Job10_CancelAOneTimeRequestThenAnOccurrenceAndTheRestOfAWeeklyOne()
        {
            StartFresh();
            var list = SignIn(Alice, AlicePassword);
            var store = new ScheduledRequestDataStore();
            // Requests are created straight in the store, then the list is loaded and refreshed so
            // both appear.
            var oneTime = store.CreateItemAsync(Request(ScheduledRequestType.OneTimeActivation)).Result;
            var weekly = store.CreateItemAsync(Request(ScheduledRequestType.RecurringActivation)).Result;
            Loaded(list, "lstRequests");
            Phone.Run(() => list.Descendants().OfType<RefreshView>().Single().IsRefreshing = true); // pulled down
            Loaded(list, "lstRequests");

            // A one-time request gets a plain yes-or-no question.
            Cancel(oneTime.Id, 0, "Are you sure?", "Yes");
            Phone.WaitFor(() => !Of(oneTime.Id).Any());

            var occurrences = Of(weekly.Id).Count;
            // Keeps the second occurrence's date to check that only that one goes.
            var second = Of(weekly.Id)[1].Model.StartDate;
            // For a series the question offers Single Occurrence or Entire Series.
            Cancel(weekly.Id, 1, "Cancel Request", "Single Occurrence");
            Phone.WaitFor(() => Of(weekly.Id).Count == occurrences - 1);
            Assert.DoesNotContain(Of(weekly.Id), r => r.Model.StartDate == second);

            // Cancelling the entire series from its first remaining row removes all of its rows.
            Cancel(weekly.Id, 0, "Cancel Request", "Entire Series");
            Phone.WaitFor(() => !Of(weekly.Id).Any());

            // Both requests start tomorrow at 22:00 for one hour in area 1; only the type and
            // repetition differ.
            ScheduledRequestModel Request(ScheduledRequestType type) => new ScheduledRequestModel
            {
                ServiceType = new CommonModel { Id = 1 }, LeaseArea = new CommonModel { Id = 1 },
                StartDate = Tomorrow, StartTime = new TimeSpan(22, 0, 0), Duration = TimeSpan.FromHours(1),
                ScheduledRequestType = type, Occurrences = type == ScheduledRequestType.OneTimeActivation ? ScheduleRecurrence.None : ScheduleRecurrence.Everyday,
                EndDate = Tomorrow.AddDays(20), Description = "To be cancelled",
            };

            // Rows of one scheduled request, read afresh on each call so the waits see updates.
            System.Collections.Generic.List<ScheduledRequestViewModel> Of(int id) =>
                Rows(Find<ItemsView>(list, "lstRequests")).Select(r => (ScheduledRequestViewModel)r.BindingContext).Where(r => r.Model.ScheduledRequestId == id).ToList();

            // Taps the row's menu, chooses to cancel, and answers the question that follows.
            void Cancel(int id, int occurrence, string question, string answer)
            {
                // occurrence counts that request's rows from 0 in list order.
                var row = Rows(Find<ItemsView>(list, "lstRequests")).Where(r => ((ScheduledRequestViewModel)r.BindingContext).Model.ScheduledRequestId == id).ElementAt(occurrence);
                // Each row has exactly one menu button.
                Phone.Run(() => ((IButtonController)row.Descendants().OfType<ImageButton>().Single()).SendClicked());
                Phone.WaitFor(() => Phone.Dialog?.Title == "Choose the operation you want to perform");
                Phone.Tap("Cancel Request");
                Phone.WaitFor(() => Phone.Dialog?.Title == question);
                Phone.Tap(answer);
            }
        }

        [Fact]
        public void Job11_LiveHelpRegistersTheUserOpensTheMessengerAndLogsOut()
        {
            // Clearing the JNI log makes the counts below start from zero.
            Java.Interop.JniCallLog.Clear();
            StartFresh();
            var list = SignIn(Bob, BobPassword);
            const string intercom = "io/intercom/android/sdk/Intercom.";
            // Calls reads the log afresh each time; Count matches one Intercom method call
            // exactly.
            string[] Calls() => Java.Interop.JniCallLog.Calls.Select(c => c.ToString()).ToArray();
            int Count(string call) => Calls().Count(c => c == intercom + call);

            // Signing in initialises Intercom, registers the user by UserGuid and sets the name
            // and email.
            Assert.Contains(intercom + "initialize(android/app/Application{}, \"<intercom-android-api-key>\", \"<intercom-app-id>\")", Calls());
            Assert.Contains($"{intercom}registerIdentifiedUser(io/intercom/android/sdk/identity/Registration{{userId=\"{Constants.User.UserGuid}\"}})", Calls());
            Assert.Contains(intercom + "updateUser(io/intercom/android/sdk/UserAttributes{name=\"Bob Baker\", email=\"bob@harborpoint.example\"})", Calls());

            var main = (MainPage)Phone.Run(() => Application.Current.MainPage);
            Phone.Run(() => main.IsPresented = true);
            TapRow(Find<ListView>(On<MenuPage>(), "Menu"), 1);
            // Menu row 1 opens the messenger once, and the list's toolbar item 0 opens it a second
            // time.
            Phone.WaitFor(() => Count("displayMessenger()") == 1);
            Phone.Run(() => ((IMenuItemController)list.ToolbarItems[0]).Activate());
            Assert.Equal(2, Count("displayMessenger()"));

            Phone.Run(() => main.IsPresented = true);
            TapRow(Find<ListView>(On<MenuPage>(), "Menu"), 2);
            On<SigninPage>();
            // Logging out through the menu logs out of Intercom exactly once.
            Assert.Equal(1, Count("logout()"));
        }

        [Fact]
        public void Job12_SignOutForgetsTheUser()
        {
            StartFresh();
            SignIn(Alice, AlicePassword);
            // Signing in leaves exactly one stored user.
            Assert.Equal(Alice, DependencyService.Get<IAsyncDataStore<AuthModel>>().GetItemsAsync().Result.Single().Email);
            var main = (MainPage)Phone.Run(() => Application.Current.MainPage);
            Phone.Run(() => main.IsPresented = true);
            TapRow(Find<ListView>(On<MenuPage>(), "Menu"), 2);

            On<SigninPage>();
            // Sign-out clears both Constants.User and the stored user, so a relaunch shows
            // sign-in.
            Assert.Null(Constants.User);
            Assert.Null(DependencyService.Get<IAsyncDataStore<AuthModel>>().GetItemAsync(1).Result);
            Assert.IsType<SigninPage>(Launch());
        }

        [Fact]
        public void Job13_PickersWithAnIconGetTheGreyUnderlineAndTheTimeShowsItsHintInGrey()
        {
            StartFresh();
            var list = SignIn(Alice, AlicePassword);
            // For Alice the add button opens the details page directly.
            Phone.Run(() => ((IButtonController)list.FindByName<ImageButton>("AddItemButton")).SendClicked());
            var page = On<CreateDetailsPage>();

            // All three picker renderers with an icon use the dark grey line drawable as
            // background.
            var pickers = Phone.Renderers.OfType<CustomPickerRenderer_Droid>().ToList();
            Assert.Equal(3, pickers.Count);
            Assert.All(pickers, p => Assert.Equal(Resource.Drawable.line_dark_grey, p.Control.Background.ResourceId));
            var time = Phone.Renderers.OfType<CustomTimePicker_Droid>().Single();
            // Before a time is chosen, the field shows its hint in #656565.
            Assert.Equal("Select Start Time", time.Control.Text);
            Assert.Equal(Color.FromHex("#656565").ToAndroid().ToArgb(), time.Control.CurrentTextColor);
            // Once the configuration is in, the first date's start time is filled in.
            Phone.WaitFor(() => ((View)page.FindByName<Picker>("pckService").Parent).IsVisible && !page.ViewModel.IsBusy);
            // The time is formatted hh:mm tt, e.g. 18:30 shows as 06:30 PM in English.
            Assert.Equal(DateTime.Today.Add(page.ViewModel.StartTime).ToString("hh:mm tt"), time.Control.Text);

            var picker = Find<CustomTimePicker>(page, "tmStart");
            Phone.Run(() => picker.Time = new TimeSpan(18, 30, 0));
            Assert.Equal(DateTime.Today.AddHours(18.5).ToString("hh:mm tt"), time.Control.Text);
            // A chosen time turns the text to #606060.
            Assert.Equal(Color.FromHex("#606060").ToAndroid().ToArgb(), time.Control.CurrentTextColor);

            // The underline takes the border colour, and the error colour while the error shows.
            Assert.Equal(picker.BorderColor.ToAndroid().ToArgb(), time.Control.Background.ColorFilter?.ToArgb());
            Phone.Run(() =>
            {
                // The error colour and its visibility are set together in one Run before the
                // underline is read.
                picker.BorderErrorColor = Color.Red;
                picker.IsBorderErrorVisible = true;
            });
            Assert.Equal(Color.Red.ToAndroid().ToArgb(), time.Control.Background.ColorFilter?.ToArgb());
        }
    }
}

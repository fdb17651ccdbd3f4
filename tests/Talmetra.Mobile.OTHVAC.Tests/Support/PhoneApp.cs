using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Data;
using Talmetra.Mobile.OTHVAC.Droid;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.Views.Public;
using Talmetra.Mobile.OTHVAC.Views.Request;
using Xamarin.Forms;
using Xunit;

namespace Talmetra.Mobile.OTHVAC.Tests.Support
{
    /// <summary>
    /// The app on the stand-in phone, against the API stand-in: launches it from MainActivity and
    /// does what a user's fingers do (type, tap buttons, labels and list rows) on the phone's main
    /// thread.
    /// </summary>
    static class PhoneApp
    {
        public const string Alice = "alice@acme.example", AlicePassword = "alice123";
        public const string Bob = "bob@harborpoint.example", BobPassword = "bob123";

        /// <summary>Launches the app as on a fresh install: no user nor picks stored.</summary>
        public static Page StartFresh()
        {
            ApiServer.EnsureStarted();
            Forget(new UserDatabase());
            Forget(new SelectedBuildingDatabase());
            Forget(new SelectedTenantDatabase());
            Forget(new SelectedAreaDatabase());
            return Launch();
        }

        /// <summary>Launches the app again, in a new process as far as the app can tell: what is stored stays.</summary>
        public static Page Launch()
        {
            ApiServer.EnsureStarted();
            Constants.User = null;
            Constants.Token = null;
            Constants.SelectedEnvironment = EnvironmentType.Production;
            SharedContext.SelectedBuilding = SharedContext.FilteredBuilding = null;
            SharedContext.SelectedTenant = SharedContext.FilteredTenant = null;
            SharedContext.SelectedArea = SharedContext.FilteredArea = null;
            SharedContext.RecurranceContext = null;
            SharedContext.RequestFilter = null;
            Phone.Start(typeof(MainActivity));
            // The closed app's pages and view models go, with their MessagingCenter subscriptions.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return Phone.WaitFor(() => Phone.PageInView);
        }

        public static ListPage SignIn(string email, string password)
        {
            var page = On<SigninPage>();
            Type(page, "txtEmail", email);
            Type(page, "txtPassword", password);
            Click(page, "Login");
            return On<ListPage>();
        }

        /// <summary>Does the action with the phone set to another culture: its main thread, and the work the app starts from it.</summary>
        public static T InCulture<T>(string name, Func<T> action)
        {
            var saved = Phone.Run(() => CultureInfo.CurrentCulture);
            Phone.Run(() => CultureInfo.CurrentCulture = new CultureInfo(name));
            try
            {
                return action();
            }
            finally
            {
                Phone.Run(() => CultureInfo.CurrentCulture = saved);
            }
        }

        /// <summary>A user's pause between two touches (a page may drop a change made while it still looks up the last one).</summary>
        public static void Pause() => System.Threading.Thread.Sleep(500);

        /// <summary>Waits until the page in view is a T.</summary>
        public static T On<T>() where T : Page => Phone.WaitFor(() => Phone.PageInView as T);

        public static T Find<T>(Element page, string name) where T : Element => Phone.Run(() => page.FindByName<T>(name));

        public static void Type(Element page, string name, string text) => Phone.Run(() => page.FindByName<InputView>(name).Text = text);

        public static void Click(Element page, string text) => Phone.Run(() =>
        {
            var button = page.Descendants().OfType<Button>().Single(b => b.Text == text && b.IsVisible);
            Assert.True(button.IsEnabled, $"\"{text}\" is disabled");
            ((IButtonController)button).SendClicked();
        });

        /// <summary>Taps the first view in or under view that reacts to a tap.</summary>
        public static void Tap(View view) => Phone.Run(() =>
        {
            var tapped = new[] { view }.Concat(view.Descendants().OfType<View>()).First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
            tapped.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(tapped);
        });

        public static void TapLabel(Element page, string text) =>
            Tap(Phone.Run(() => page.Descendants().OfType<Label>().First(l => l.Text == text && l.GestureRecognizers.Count > 0)));

        public static void TapRow(ListView list, int index) => Phone.Run(() => list.NotifyRowTapped(index));

        /// <summary>The rows a list shows, each made from its template and bound to its item, as the phone's list view does.</summary>
        public static IReadOnlyList<View> Rows(ItemsView list) => Phone.Run(() =>
            (list.ItemsSource ?? new object[0]).Cast<object>().Select(item =>
            {
                var row = (View)list.ItemTemplate.CreateContent();
                row.BindingContext = item;
                return row;
            }).ToList());

        /// <summary>Waits until a list has been loaded (its refresh is over) and gives its rows.</summary>
        public static IReadOnlyList<View> Loaded(Page page, string list)
        {
            Phone.WaitFor(() => !page.Descendants().OfType<RefreshView>().Single().IsRefreshing);
            return Rows(Find<ItemsView>(page, list));
        }

        /// <summary>The texts of the labels in a page or view, top to bottom.</summary>
        public static List<string> Texts(Element view) => Phone.Run(() => InOrder(view).OfType<Label>().Select(l => l.Text).ToList());

        static IEnumerable<Element> InOrder(Element parent) =>
            ((IElementController)parent).LogicalChildren.SelectMany(child => new[] { child }.Concat(InOrder(child)));

        static void Forget<T>(IAsyncDataStore<T> store)
        {
            try
            {
                store.DeleteItemAsync(default).Wait();
            }
            catch (AggregateException)
            {
                // No table yet: nothing stored.
            }
        }
    }
}

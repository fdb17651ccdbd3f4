// Stand-in for Xamarin.Forms.Platform.Android.Platform and its popup manager: what an activity's
// screen shows of a Xamarin.Forms app. The pages on screen are the app's MainPage (or its top modal
// page) with, for a FlyoutPage, its flyout and detail, and for a NavigationPage its current page.
// Whenever that set changes (MainPage, Detail, a push, a pop, a modal), the pages that left get
// SendDisappearing and the ones that came get IsPlatformEnabled, renderers for their views (those
// registered with ExportRenderer) and SendAppearing, as Android's renderers do. DisplayAlert and
// DisplayActionSheet become AlertDialogs, as on Android.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class Platform
    {
        readonly Activity _activity;
        readonly ConditionalWeakTable<Page, List<IVisualElementRenderer>> _renderers = new ConditionalWeakTable<Page, List<IVisualElementRenderer>>();
        readonly HashSet<Page> _watched = new HashSet<Page>();
        List<Page> _shown = new List<Page>();
        Application _application;
        bool _attached, _updating, _dirty;

        internal Platform(Activity activity)
        {
            _activity = activity;
            // Only alerts and action sheets are handled here, and they come from a page of any
            // activity. The real popup manager also shows prompts and the busy indicator, and it
            // ignores pages that belong to another activity.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, arguments) => OnMain(() => ShowAlert(arguments)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, "Xamarin.ShowActionSheet", (page, arguments) => OnMain(() => ShowActionSheet(arguments)));
        }

        internal void SetApplication(Application application)
        {
            _application = application;
            application.PropertyChanged += OnPropertyChanged;
            application.ModalPushed += OnNavigated;
            application.ModalPopped += OnNavigated;
            Update();
        }

        internal void Attach()
        {
            _attached = true;
            Update();
        }

        internal void Detach()
        {
            _attached = false;
            Update();
            _application.PropertyChanged -= OnPropertyChanged;
            _application.ModalPushed -= OnNavigated;
            _application.ModalPopped -= OnNavigated;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, "Xamarin.SendAlert");
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, "Xamarin.ShowActionSheet");
        }

        /// <summary>The page the user sees and touches: of a FlyoutPage its flyout while presented, else its detail.</summary>
        internal Page PageInView
        {
            get
            {
                var page = _attached ? Root() : null;
                while (true)
                {
                    if (page is FlyoutPage flyoutPage)
                        page = flyoutPage.IsPresented ? flyoutPage.Flyout : flyoutPage.Detail;
                    else if (page is IPageContainer<Page> container && container.CurrentPage != null)
                        page = container.CurrentPage;
                    else
                        return page;
                }
            }
        }

        internal IReadOnlyList<IVisualElementRenderer> RenderersOf(Page page) =>
            page != null && _renderers.TryGetValue(page, out var renderers) ? renderers : new List<IVisualElementRenderer>();

        Page Root()
        {
            var modals = _application?.NavigationProxy.ModalStack;
            return modals?.Count > 0 ? modals[modals.Count - 1] : _application?.MainPage;
        }

        static void Collect(Page page, List<Page> pages)
        {
            if (page == null)
                return;
            pages.Add(page);
            if (page is FlyoutPage flyoutPage)
            {
                Collect(flyoutPage.Flyout, pages);
                Collect(flyoutPage.Detail, pages);
            }
            else if (page is IPageContainer<Page> container)
            {
                Collect(container.CurrentPage, pages);
            }
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage) || e.PropertyName == nameof(FlyoutPage.Detail) || e.PropertyName == nameof(FlyoutPage.Flyout))
                Update();
        }

        void OnNavigated(object sender, EventArgs e) => Update();

        void Update()
        {
            if (!MainThread.IsCurrent)
            {
                MainThread.Post(Update);
                return;
            }
            // A page's OnAppearing may navigate again; that change is taken in the next round.
            if (_updating)
            {
                _dirty = true;
                return;
            }
            _updating = true;
            try
            {
                do
                {
                    _dirty = false;
                    UpdateOnce();
                }
                while (_dirty);
            }
            finally
            {
                _updating = false;
            }
        }

        void UpdateOnce()
        {
            var onScreen = new List<Page>();
            if (_attached)
                Collect(Root(), onScreen);

            foreach (var page in _watched.Except(onScreen).ToList())
                Watch(page, false);
            foreach (var page in onScreen.Where(p => p is FlyoutPage || p is NavigationPage).Except(_watched).ToList())
                Watch(page, true);

            var left = _shown.Except(onScreen).Reverse().ToList();
            var came = onScreen.Except(_shown).ToList();
            _shown = onScreen;
            foreach (var page in left)
                page.SendDisappearing();
            foreach (var page in came)
            {
                page.IsPlatformEnabled = true;
                CreateRenderers(page);
            }
            foreach (var page in came)
                page.SendAppearing();
        }

        void Watch(Page page, bool watch)
        {
            if (watch)
                _watched.Add(page);
            else
                _watched.Remove(page);
            if (page is NavigationPage navigationPage)
            {
                navigationPage.Pushed -= OnNavigated;
                navigationPage.Popped -= OnNavigated;
                navigationPage.PoppedToRoot -= OnNavigated;
                if (watch)
                {
                    navigationPage.Pushed += OnNavigated;
                    navigationPage.Popped += OnNavigated;
                    navigationPage.PoppedToRoot += OnNavigated;
                }
            }
            else
            {
                page.PropertyChanged -= OnPropertyChanged;
                if (watch)
                    page.PropertyChanged += OnPropertyChanged;
            }
        }

        void CreateRenderers(Page page)
        {
            if (_renderers.TryGetValue(page, out _))
                return;
            var renderers = new List<IVisualElementRenderer>();
            foreach (var element in new VisualElement[] { page }.Concat(ViewsOf(page)))
            {
                var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, _activity);
                if (renderer != null)
                {
                    renderer.SetElement(element);
                    renderers.Add(renderer);
                }
            }
            // The renderers stay with the page for its life and are never disposed here. The real
            // platform disposes a page's renderer when that page is taken off the screen.
            _renderers.Add(page, renderers);
        }

        // The views of a page, not those of the pages it holds.
        static IEnumerable<VisualElement> ViewsOf(Element parent)
        {
            foreach (var child in ((IElementController)parent).LogicalChildren.Where(c => !(c is Page)))
            {
                if (child is VisualElement view)
                    yield return view;
                foreach (var descendant in ViewsOf(child))
                    yield return descendant;
            }
        }

        void ShowAlert(AlertArguments arguments)
        {
            var builder = new AlertDialog.Builder(_activity).SetTitle(arguments.Title).SetMessage(arguments.Message);
            if (arguments.Accept != null)
                builder.SetPositiveButton(arguments.Accept, (sender, e) => arguments.SetResult(true));
            builder.SetNegativeButton(arguments.Cancel, (sender, e) => arguments.SetResult(false));
            // Dismissing the dialog with back or a touch outside it sets no result here. The real
            // popup manager completes the alert with false when the dialog is cancelled.
            builder.Show();
        }

        void ShowActionSheet(ActionSheetArguments arguments)
        {
            var items = arguments.Buttons.ToArray();
            var builder = new AlertDialog.Builder(_activity).SetTitle(arguments.Title).SetItems(items, (sender, e) => arguments.SetResult(items[e.Which]));
            if (arguments.Cancel != null)
                builder.SetPositiveButton(arguments.Cancel, (sender, e) => arguments.SetResult(arguments.Cancel));
            if (arguments.Destruction != null)
                builder.SetNegativeButton(arguments.Destruction, (sender, e) => arguments.SetResult(arguments.Destruction));
            builder.Show();
        }

        static void OnMain(Action action)
        {
            if (MainThread.IsCurrent)
                action();
            else
                MainThread.Post(action);
        }
    }
}

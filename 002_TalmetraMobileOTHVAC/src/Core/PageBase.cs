/*
 * Content page that builds its own view model of type T with the parameterless constructor and
 * makes it the binding context. MasterPage casts the app's main page, so it is null whenever that
 * page is not a MasterDetailPage.
 */
using Talmetra.Mobile.OTHVAC.ViewModels;
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.Core
{
    public class PageBase<T> : ContentPage where T : BaseViewModel, new()
    {
        private static SharedContext _context;
        public MasterDetailPage MasterPage { get { return Application.Current.MainPage as MasterDetailPage; } }

        public T ViewModel { get; set; }

        /// <summary>
        /// Runs once for each closed type PageBase&lt;T&gt;, so every page type creates its own
        /// SharedContext.
        /// </summary>
        static PageBase()
        {
            PageBase<T>._context = new SharedContext();
        }

        public PageBase()
        {
            this.ViewModel = new T();
            this.BindingContext = ViewModel;
        }
    }
}

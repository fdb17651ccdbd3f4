/*
 * Supplies the side menu: the user's name parts, a fixed list of three menu items and the selected
 * item. The SelectedItem setter keeps each item's visual state in step with the selection. The
 * first item is selected at start and again whenever the reset message arrives through
 * MessagingCenter.
 */
using Talmetra.Mobile.OTHVAC.Core;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using MenuItem = Talmetra.Mobile.OTHVAC.Core.MenuItem;

namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    public class MenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Message name that other code sends through MessagingCenter to put the menu back on its
        /// first item.
        /// </summary>
        public static string EVENT_RESET_MENU_OPTION = "EVENT_RESET_MENU_OPTION";
        private string _firstName = string.Empty;
        /// <summary>
        /// Built on each read. With only FirstName set, the result ends in a trailing space.
        /// </summary>
        public string FullName { get { return _firstName + " " + _lastName; } }
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                SetProperty(ref _firstName, value);
                // FullName has no backing field, so each name setter raises its change
                // notification itself.
                OnPropertyChanged(nameof(FullName));
            }
        }
        private string _lastName = string.Empty;
        public string LastName
        {
            get { return _lastName; }
            set
            {
                SetProperty(ref _lastName, value);
                OnPropertyChanged(nameof(FullName));
            }
        }
        private string _userName = string.Empty;
        public string UserName
        {
            get { return _userName; }
            set
            {
                SetProperty(ref _userName, value);
            }
        }

        List<MenuItem> _menuItems = new List<MenuItem>();
        public List<MenuItem> MenuItems
        {
            get { return _menuItems; }
            private set
            {
                SetProperty(ref _menuItems, value);
            }
        }
        MenuItem _selectedItem;
        public MenuItem SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // The previous item is reset to white before the new one is highlighted. Assigning
                // the same item again resets it and then re-highlights it, so it ends highlighted.
                if (_selectedItem != null)
                {
                    _selectedItem.Selected = false;
                    _selectedItem.BorderColor = Color.White;
                    _selectedItem.BackgroundColor = Color.White;
                }
                if (value != null)
                {
                    value.Selected = true;
                    // These colors come from the application resources and must exist there as
                    // Color values.
                    value.BorderColor = (Color)Application.Current.Resources["Primary"];
                    value.BackgroundColor = (Color)Application.Current.Resources["LightAccent"];
                }
                SetProperty(ref _selectedItem, value);
            }
        }
        public MenuViewModel()
        {
            MenuItems = new List<MenuItem>()
            {
                new MenuItem{ Id= MenuItemType.ScheduledRequestList, Title = "Overtime HVAC Request"},
                new MenuItem{ Id= MenuItemType.Support, Title = "Live Help"},
                 new MenuItem{ Id= MenuItemType.Signout, Title = "Logout"}
            };
            // Goes through the setter, so the first item also gets its highlight and Selected
            // flag.
            SelectedItem = MenuItems[0];
            // Subscribed for senders typed as object; on each message, ResetMenuOption selects the
            // first item again.
            MessagingCenter.Subscribe<object>(this, EVENT_RESET_MENU_OPTION, ResetMenuOption);
        }

        private void ResetMenuOption(object obj)
        {
            SelectedItem = MenuItems[0];
        }
    }
}

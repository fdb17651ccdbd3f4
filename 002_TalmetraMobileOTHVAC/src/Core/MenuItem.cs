/*
 * Menu entry view model that holds the entry's kind and title, plus a selected flag and border and
 * background colors that are set through BaseViewModel's SetProperty.
 */
using System.Drawing;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Color = System.Drawing.Color;

namespace Talmetra.Mobile.OTHVAC.Core
{
    public class MenuItem : BaseViewModel
    {
        /// <summary>
        /// The kind of entry, not a numeric key.
        /// </summary>
        public MenuItemType Id { get; set; }

        public string Title { get; set; }

        private bool _selected;
        public bool Selected { get { return _selected; } set { SetProperty(ref _selected, value); } }

        public Color BorderColor { get { return _borderColor; } set { SetProperty(ref _borderColor, value); } }
        /// <summary>
        /// Colors are System.Drawing colors and start as white.
        /// </summary>
        private Color _borderColor = Color.White;

        public Color BackgroundColor { get { return _backgroundColor; } set { SetProperty(ref _backgroundColor, value); } }
        private Color _backgroundColor = Color.White;
    }
}

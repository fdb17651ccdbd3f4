// Stand-in for Android.Widget.TextView and EditText: a view showing text in a colour. Setting Text
// raises TextChanged, as Android's text watchers see it.
using System;
using Android.Content;
using Android.Text;

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        string _text = string.Empty;

        public TextView(Context context) : base(context)
        {
        }

        public string Text
        {
            get => _text;
            set
            {
                var before = _text;
                _text = value ?? string.Empty;
                TextChanged?.Invoke(this, new TextChangedEventArgs(_text, 0, before.Length, _text.Length));
            }
        }

        public int CurrentTextColor { get; private set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public void SetTextColor(Android.Graphics.Color color)
        {
            CurrentTextColor = color.ToArgb();
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }
}

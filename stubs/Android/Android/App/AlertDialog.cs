// Stand-in for Android.App.Dialog, AlertDialog and AlertDialog.Builder: a dialog with a title, a
// message, a list of items and up to three buttons (positive, negative, neutral). Show puts it on
// the phone's screen, where it waits until the device's caller taps one of its choices by its
// text (Phone.Tap); the tap dismisses it and runs that choice's handler.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public void Show() => Phone.Shown(this);

        public void Dismiss() => Phone.Dismissed(this);
    }

    public class AlertDialog : Dialog
    {
        internal const int ButtonPositive = -1, ButtonNegative = -2, ButtonNeutral = -3;

        internal string Title;
        internal string Message;
        internal readonly List<(string Text, int Which, EventHandler<DialogClickEventArgs> Handler)> Choices = new List<(string, int, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context)
        {
        }

        internal void Click(string text)
        {
            var choice = Choices.Find(c => c.Text == text);
            if (choice.Text == null)
                throw new InvalidOperationException($"The dialog \"{Title}\" has no \"{text}\"; it offers: {string.Join(", ", Choices.ConvertAll(c => c.Text))}.");
            Dismiss();
            choice.Handler?.Invoke(this, new DialogClickEventArgs(choice.Which));
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                for (var i = 0; i < items.Length; i++)
                    _dialog.Choices.Add((items[i], i, handler));
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(text, ButtonPositive, handler);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(text, ButtonNegative, handler);

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(text, ButtonNeutral, handler);

            Builder SetButton(string text, int which, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Choices.RemoveAll(c => c.Which == which);
                _dialog.Choices.Add((text, which, handler));
                return this;
            }

            /// <summary>
            /// Hands back the same dialog on every call, and Show below shows that same one. In
            /// Android, by contrast, Builder.create builds a new AlertDialog each time.
            /// </summary>
            public AlertDialog Create() => _dialog;

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }
}

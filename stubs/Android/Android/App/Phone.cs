// Stand-in only, no Android counterpart: the device's caller's handle on the stand-in phone. Start
// launches an activity as Android does (creates it, then OnCreate, OnStart, OnResume); the rest
// reads the screen (the page in view, the renderers made for it, the dialog waiting for a tap),
// taps a dialog's button by its text, runs code on the phone's main thread as a user's touch
// would, waits for the app, and tells what Xamarin.Essentials was asked to do (numbers dialled,
// mails composed).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: InternalsVisibleTo("Xamarin.Essentials")]

namespace Android.App
{
    public static class Phone
    {
        static readonly List<Dialog> dialogs = new List<Dialog>();
        static readonly List<string> dialled = new List<string>();
        static readonly List<Mail> mails = new List<Mail>();

        /// <summary>How long Run and WaitFor wait for the app.</summary>
        public static TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>The activity in front, the last one started.</summary>
        public static Activity Activity { get; private set; }

        /// <summary>Closes the activity in front, if any, then launches a new one of the given type.</summary>
        public static Activity Start(Type activityType)
        {
            Run(() =>
            {
                Activity?.Close();
                lock (dialogs)
                    dialogs.Clear();
                Activity = (Activity)System.Activator.CreateInstance(activityType);
                Activity.Launch();
            });
            return Activity;
        }

        /// <summary>The page the user sees: the current page of the detail, or the flyout while it is open.</summary>
        public static Page PageInView => Run(() => (Activity as FormsAppCompatActivity)?.Platform?.PageInView);

        /// <summary>The renderers made for the views of the page in view.</summary>
        public static IReadOnlyList<IVisualElementRenderer> Renderers =>
            Run(() => (Activity as FormsAppCompatActivity)?.Platform?.RenderersOf(PageInView) ?? new List<IVisualElementRenderer>());

        /// <summary>The dialog on top, waiting for a tap; null when there is none.</summary>
        public static DialogOnScreen Dialog
        {
            get
            {
                lock (dialogs)
                    return dialogs.OfType<AlertDialog>().Select(d => new DialogOnScreen(d.Title, d.Message, d.Choices.Select(c => c.Text).ToList())).LastOrDefault();
            }
        }

        /// <summary>Taps the choice (item or button) of the dialog on top that shows this text.</summary>
        public static void Tap(string text) => Run(() =>
        {
            AlertDialog dialog;
            lock (dialogs)
                dialog = dialogs.OfType<AlertDialog>().LastOrDefault() ?? throw new InvalidOperationException($"No dialog is shown to tap \"{text}\".");
            dialog.Click(text);
        });

        /// <summary>Runs the action on the phone's main thread, as a touch is handled, and waits for it.</summary>
        public static void Run(Action action) => MainThread.Run(action, Timeout);

        public static T Run<T>(Func<T> func)
        {
            T result = default;
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>Checks the condition on the main thread until it holds; throws TimeoutException after Timeout.</summary>
        public static void WaitFor(Func<bool> condition) => WaitFor(() => condition() ? "" : null);

        /// <summary>Waits until find gives something other than null, and gives it back.</summary>
        public static T WaitFor<T>(Func<T> find) where T : class
        {
            var until = DateTime.UtcNow + Timeout;
            while (true)
            {
                var found = Run(find);
                if (found != null)
                    return found;
                if (DateTime.UtcNow > until)
                    throw new TimeoutException("The app did not get there in " + Timeout + (MainThread.LastCrash == null ? "." : "; it last threw " + MainThread.LastCrash));
                Thread.Sleep(20);
            }
        }

        /// <summary>The numbers Xamarin.Essentials' PhoneDialer was asked to dial, oldest first.</summary>
        public static IReadOnlyList<string> Dialled
        {
            get
            {
                lock (dialled)
                    return dialled.ToList();
            }
        }

        /// <summary>The mails Xamarin.Essentials' Email was asked to compose, oldest first.</summary>
        public static IReadOnlyList<Mail> Mails
        {
            get
            {
                lock (mails)
                    return mails.ToList();
            }
        }

        internal static void Shown(Dialog dialog)
        {
            lock (dialogs)
                dialogs.Add(dialog);
        }

        internal static void Dismissed(Dialog dialog)
        {
            lock (dialogs)
                dialogs.Remove(dialog);
        }

        internal static void Dial(string number)
        {
            lock (dialled)
                dialled.Add(number);
        }

        internal static void Compose(Mail mail)
        {
            lock (mails)
                mails.Add(mail);
        }

        public sealed class DialogOnScreen
        {
            internal DialogOnScreen(string title, string message, IReadOnlyList<string> buttons)
            {
                Title = title;
                Message = message;
                Buttons = buttons;
            }

            public string Title { get; }
            public string Message { get; }
            /// <summary>The texts that can be tapped: its items, then its buttons.</summary>
            public IReadOnlyList<string> Buttons { get; }
        }

        public sealed class Mail
        {
            public Mail(string subject, IReadOnlyList<string> to, string body)
            {
                Subject = subject;
                To = to;
                Body = body;
            }

            public string Subject { get; }
            public IReadOnlyList<string> To { get; }
            public string Body { get; }
        }
    }
}

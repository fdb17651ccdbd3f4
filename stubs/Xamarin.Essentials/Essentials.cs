// Stand-in for Xamarin.Essentials on Android: Platform.Init, PhoneDialer.Open, Email.ComposeAsync,
// EmailMessage and FeatureNotSupportedException. The phone has a dialer and a mail app; opening
// them is recorded on the phone (Android.App.Phone.Dialled and Mails).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle)
        {
        }
    }

    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            Phone.Dial(number);
        }
    }

    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message)
        {
            Phone.Compose(new Phone.Mail(message?.Subject, message?.To ?? new List<string>(), message?.Body));
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public List<string> To { get; set; } = new List<string>();
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException()
        {
        }

        public FeatureNotSupportedException(string message) : base(message)
        {
        }
    }
}

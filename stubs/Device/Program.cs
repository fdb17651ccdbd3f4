// Stand-in for the phone: launches the app's MainActivity as Android does when its icon is tapped,
// then prints which page the app shows: its type and its title (the page's Title, or else the
// first label on it, which is what the user reads as its heading).
using System;
using System.Linq;
using Android.App;
using Talmetra.Mobile.OTHVAC.Droid;
using Xamarin.Forms;

Phone.Start(typeof(MainActivity));
var page = Phone.WaitFor(() => Phone.PageInView);
var title = Phone.Run(() => string.IsNullOrEmpty(page.Title)
    ? page.LogicalChildren.SelectMany(Views).OfType<Label>().Select(l => l.Text).FirstOrDefault(t => !string.IsNullOrEmpty(t))
    : page.Title);
Console.WriteLine($"{page.GetType().Name}: {title}");

static System.Collections.Generic.IEnumerable<Element> Views(Element element) =>
    new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Views));

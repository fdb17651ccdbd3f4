// Stand-in for Android.Content.DialogClickEventArgs: which choice of a dialog was tapped (an item's
// index, or -1, -2, -3 for the positive, negative and neutral buttons).
using System;

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

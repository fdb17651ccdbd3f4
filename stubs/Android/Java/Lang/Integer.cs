// Stand-in for Mono.Android's Java.Lang.Integer (a boxed Java int); only the type is used.
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
    }
}

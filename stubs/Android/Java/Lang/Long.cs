// Stand-in for Mono.Android's Java.Lang.Long (a boxed Java long); only the type is used.
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Object
    {
    }
}

// Stand-in for Mono.Android's Java.Lang.Annotation.IAnnotation, the interface every Java
// annotation type implements.
using Android.Runtime;

namespace Java.Lang.Annotation
{
    [Register("java/lang/annotation/Annotation", DoNotGenerateAcw = true)]
    public interface IAnnotation : IJavaObject
    {
        Class AnnotationType();
    }
}

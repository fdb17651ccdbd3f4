/*
 * Abstract base for models, giving each an integer Id and a hook, OnSerializing, that subclasses
 * can override to run before a serializer honoring the OnSerializing attribute writes the object.
 */
using System.Runtime.Serialization;

namespace Talmetra.Mobile.OTHVAC.Core
{
    public abstract class BaseModel
    {
        public virtual int Id { get; set; }

        #region SERIALIZATION

        [OnSerializing]
        internal void OnSerializingMethod(StreamingContext context)
        {
            // Exceptions from the hook are swallowed, so a failing override never stops
            // serialization.
            try
            {
                OnSerializing();
            }
            catch
            {
            }
        }

        protected virtual void OnSerializing() { }

        #endregion
    }
}

/*
 * Lets a task run without the caller awaiting it. A failure goes to onException when one is given.
 * Otherwise it leaves the async void method and is raised on the synchronization context current
 * at the call, or on the thread pool.
 */
using System;
using System.Threading.Tasks;

namespace Talmetra.Mobile.OTHVAC.Extensions
{
    public static class TaskExtensions
    {
        public static async void SafeFireAndForget(this Task task, bool returnToCallingContext, Action<Exception> onException = null)
        {
            try
            {
                await task.ConfigureAwait(returnToCallingContext);
            }
            catch (Exception ex) when (onException != null)
            {
                onException(ex);
            }
        }
    }
}

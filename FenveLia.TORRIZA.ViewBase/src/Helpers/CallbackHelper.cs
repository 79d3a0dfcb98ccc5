/*
 * Turns a callback-style call into a Task that completes with the value passed to the callback; a
 * second callback call makes SetResult throw.
 */
using System;
using System.Threading.Tasks;

namespace FenveLia.TORRIZA.ViewBase.Helpers
{
    public static class CallbackHelper
    {
        public static Task<TResult> AwaiteCallbackResult<TResult>(Action<Action<TResult>> f)
        {
            var tcs = new TaskCompletionSource<TResult>();
            f(result => { tcs.SetResult(result); });
            return tcs.Task;
        }
    }
}

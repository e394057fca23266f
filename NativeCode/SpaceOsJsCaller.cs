using System.Threading;
using System.Threading.Tasks;

namespace NativeCode
{
    internal class SpaceOsJsCaller
    {
        private readonly Func<string, Task<string>> executeScriptAsync;
        private readonly SynchronizationContext uiContext;

        public SpaceOsJsCaller(Func<string, Task<string>> executeScriptAsyncMethod, SynchronizationContext uiContext)
        {
            // Script execution method from main window
            this.executeScriptAsync = executeScriptAsyncMethod;
            // ui loop from main window to make callbacks
            this.uiContext = uiContext;
        }

        /// <summary>
        /// Posts the script call to the UI context and completes the returned task with its result
        /// or exception, so callers on any thread can await it.
        /// </summary>
        public async Task<string> CallJSAsync(string script)
        {
            var tcs = new TaskCompletionSource<string>();

            // Ensuring JS callback happen in the UI thread
            uiContext.Post(async _ =>
            {
                try
                {
                    var result = await executeScriptAsync(script);
                    tcs.SetResult(result);
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            }, null);
            return await tcs.Task;
        }
    }
}

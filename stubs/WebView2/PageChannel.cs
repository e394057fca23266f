// Part of the WebView2 stand-in (see WebView2.cs): the page side of the host objects.
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// There is no script engine, so whoever plays the web UI's script (a test or a try) calls the
    /// host objects over HTTP on 127.0.0.1, on the port that WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS
    /// names with --remote-debugging-port, the variable that the real WebView2 reads. GET / lists
    /// the pages, a line each with its number and address. POST /N with a call such as
    /// LogService.LogInfo("ui", "ready") calls that host object of page N on the UI thread and
    /// answers its result as JSON, once a returned task has completed.
    /// </summary>
    internal static class PageChannel
    {
        private static readonly Dictionary<int, CoreWebView2> Pages = new Dictionary<int, CoreWebView2>();
        private static int _lastPageNumber;
        private static HttpListener _listener;

        internal static void Add(CoreWebView2 page)
        {
            lock (Pages)
            {
                Pages[++_lastPageNumber] = page;
                if (_listener == null)
                    Start();
            }
        }

        internal static void Remove(CoreWebView2 page)
        {
            lock (Pages)
            {
                foreach (var number in Pages.Where(p => p.Value == page).Select(p => p.Key).ToList())
                    Pages.Remove(number);
            }
        }

        private static void Start()
        {
            var port = Regex.Match(Environment.GetEnvironmentVariable("WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS") ?? "", @"--remote-debugging-port=(\d+)");
            if (!port.Success)
                return;
            _listener = new HttpListener();
            _listener.Prefixes.Add($"http://127.0.0.1:{port.Groups[1].Value}/");
            _listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await _listener.GetContextAsync();
                    _ = Task.Run(() => Answer(context));
                }
            });
        }

        private static async Task Answer(HttpListenerContext context)
        {
            string body;
            try
            {
                if (context.Request.HttpMethod == "GET")
                {
                    lock (Pages)
                        body = string.Concat(Pages.Select(p => $"{p.Key} {p.Value.Control.Source}\n"));
                }
                else
                {
                    CoreWebView2 page;
                    lock (Pages)
                        Pages.TryGetValue(int.Parse(context.Request.Url.AbsolutePath.Trim('/')), out page);
                    var call = new StreamReader(context.Request.InputStream).ReadToEnd();
                    body = JsonConvert.SerializeObject(await Call(page, call));
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                body = e.GetBaseException().Message;
            }
            using (var writer = new StreamWriter(context.Response.OutputStream))
                writer.Write(body);
        }

        private static async Task<object> Call(CoreWebView2 page, string call)
        {
            var parts = Regex.Match(call, @"^\s*(\w+)\.(\w+)\((.*)\)\s*;?\s*$", RegexOptions.Singleline);
            if (page == null || !parts.Success)
                throw new ArgumentException("Expected POST /<page number> with a call such as Name.Method(arguments)");
            var arguments = JArray.Parse("[" + parts.Groups[3].Value + "]");
            var returnsValue = false;
            var result = page.Control.Invoke(new Func<object>(() =>
            {
                var hostObject = page.HostObjects[parts.Groups[1].Value];
                var method = hostObject.GetType().GetMethods().First(m => m.Name == parts.Groups[2].Value && m.GetParameters().Length == arguments.Count);
                returnsValue = method.ReturnType.IsGenericType;
                return method.Invoke(hostObject, method.GetParameters().Select((parameter, i) => arguments[i].ToObject(parameter.ParameterType)).ToArray());
            }));
            if (result is Task task)
            {
                await task;
                result = returnsValue ? task.GetType().GetProperty("Result").GetValue(task) : null;
            }
            return result;
        }
    }
}

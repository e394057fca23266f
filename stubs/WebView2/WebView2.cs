// Stand-in for the WebView2 control (Microsoft.Web.WebView2.WinForms), which needs the Windows
// WebView2 runtime; on Windows the project builds against the real package. It has no renderer
// and no script engine: it draws the address that it shows, navigates https://<mapped host>/...
// to a file of the mapped folder, and keeps the host objects for the page side (see PageChannel).
using System.ComponentModel;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
    }

    public class WebView2 : Control, ISupportInitialize
    {
        private CoreWebView2Environment _environment;
        private readonly TaskCompletionSource<bool> _ready = new TaskCompletionSource<bool>();
        private Uri _source;
        private bool? _loaded;

        public WebView2()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get => BackColor; set => BackColor = value; }
        public double ZoomFactor { get; set; } = 1;
        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;
        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>
        /// Setting it navigates once the core exists; set earlier, the navigation waits for it.
        /// </summary>
        public Uri Source
        {
            get => _source;
            set
            {
                _source = value;
                if (CoreWebView2 != null && IsHandleCreated)
                    BeginInvoke(new Action(Navigate));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Completes once the control's window exists; CoreWebView2InitializationCompleted is
        /// raised then on the UI thread. Later calls return the same task.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (_environment == null)
            {
                _environment = environment ?? CoreWebView2Environment.CreateAsync().Result;
                if (IsHandleCreated)
                    BeginInvoke(new Action(CreateCore));
            }
            return _ready.Task;
        }

        public Task<string> ExecuteScriptAsync(string script) => CoreWebView2.ExecuteScriptAsync(script);

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_environment != null)
                BeginInvoke(new Action(CreateCore));
        }

        private void CreateCore()
        {
            if (CoreWebView2 != null)
                return;
            CoreWebView2 = new CoreWebView2(this);
            CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs());
            _ready.TrySetResult(true);
            if (_source != null)
                Navigate();
        }

        private void Navigate()
        {
            NavigationStarting?.Invoke(this, new CoreWebView2NavigationStartingEventArgs(_source.ToString()));
            _loaded = CoreWebView2.MappedFileExists(_source);
            Console.WriteLine($"WebView2 navigated to {_source}: {(_loaded.Value ? "loaded" : "not found")}");
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(_loaded.Value));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var status = _loaded == null ? "" : _loaded.Value ? "" : "  (not found)";
            TextRenderer.DrawText(e.Graphics, "WebView2 stand-in: " + _source + status, Font, new Point(8, 8), Color.Black);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && CoreWebView2 != null)
                CoreWebView2.RequestContextMenu(e.Location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CoreWebView2?.Close();
            base.Dispose(disposing);
        }
    }
}

// Stand-in for the Android platform: Android.Webkit (a web view that records the pages it is asked to load).
using Android.Content;
using Android.Graphics;
using AndroidStandIn;

namespace Android.Webkit
{
    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }

        public void SetRenderPriority(RenderPriority priority) { }

        public sealed class RenderPriority : Java.Lang.Object
        {
            public static RenderPriority High { get; } = new RenderPriority();
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnLoadResource(WebView view, string url) { }
    }

    public class WebChromeClient : Java.Lang.Object
    {
    }

    public class WebStorage : Java.Lang.Object
    {
    }

    /// <summary>Loads nothing from the network: each page it is asked for is recorded, with the client's callbacks.</summary>
    public class WebView : Views.ViewGroup
    {
        readonly List<string> history = new List<string>();
        WebViewClient client;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public int Progress { get; private set; }
        internal string Url => history.LastOrDefault();

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        /// <summary>
        /// The chrome client is dropped in this stub, whereas Android keeps it and calls it.
        /// </summary>
        public void SetWebChromeClient(WebChromeClient client) { }

        public void LoadUrl(string url)
        {
            history.Add(url);
            Host.Record("web", url);
            Progress = 0;
            // The callbacks run at once, inside LoadUrl. On Android, loading and these callbacks
            // happen after LoadUrl returns.
            client?.OnPageStarted(this, url, null);
            client?.OnLoadResource(this, url);
            Progress = 100;
            client?.OnPageFinished(this, url);
        }

        public bool CanGoBack() => history.Count > 1;

        public void GoBack()
        {
            if (!CanGoBack()) return;
            history.RemoveAt(history.Count - 1);
            client?.OnPageStarted(this, Url, null);
            client?.OnPageFinished(this, Url);
        }

        internal override string ShownText => Url;
    }
}

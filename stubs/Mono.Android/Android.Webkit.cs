// Part of the plain stand-in of the Android host (Mono.Android), used in place of Android on this
// machine: Android.Webkit (the WebView, its settings and client, [JavascriptInterface]).

using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    /// <summary>Marks a method of a JavaScript interface object as callable from the page.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public class WebSettings
    {
        public int TextZoom { get; set; } = 100;
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }
    }

    /// <summary>
    /// Shows one page at a time: Url and Html of the current page (Html is null for a URL the
    /// WebView loaded itself), with the earlier pages kept for GoBack.
    /// </summary>
    public class WebView : View
    {
        readonly Stack<(string Url, string Html)> history = new Stack<(string, string)>();
        WebViewClient client;

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public string Html { get; private set; }

        public IDictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object>();

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
        {
            JavascriptInterfaces[interfaceName] = obj;
        }

        public void SetWebViewClient(WebViewClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// A "javascript:" URL runs in the page (recorded in AndroidHost.JavascriptCalls). Any other
        /// URL is navigated to as a tap on a link is: the WebViewClient may take it over, else the
        /// WebView loads it itself.
        /// </summary>
        public void LoadUrl(string url)
        {
            if (url.StartsWith("javascript:", StringComparison.Ordinal))
            {
                AndroidHost.JavascriptCalls.Add(url);
                return;
            }
            if (client != null && client.ShouldOverrideUrlLoading(this, url))
                return;
            Navigate(url, null);
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Navigate(baseUrl, data);
        }

        public bool CanGoBack()
        {
            return history.Count > 0;
        }

        public void GoBack()
        {
            if (history.Count > 0)
                (Url, Html) = history.Pop();
        }

        void Navigate(string url, string html)
        {
            if (Url != null || Html != null)
                history.Push((Url, Html));
            Url = url;
            Html = html;
        }
    }
}

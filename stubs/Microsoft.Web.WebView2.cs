// Stand-in for Microsoft.Web.WebView2 (the Edge renderer, which does not run here): a plain browser
// control that loads a page from file:// or a loopback http(s):// address, parses it with
// HtmlAgilityPack, shows its address and text, and honours the request filters. It runs no script.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using HtmlAgilityPack;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All, Document }

    public class CoreWebView2
    {
        readonly List<KeyValuePair<string, CoreWebView2WebResourceContext>> filters = new List<KeyValuePair<string, CoreWebView2WebResourceContext>>();
        readonly WinForms.WebView2 owner;
        internal HtmlAgilityPack.HtmlDocument Document = new HtmlAgilityPack.HtmlDocument();

        internal CoreWebView2(WinForms.WebView2 owner)
        {
            this.owner = owner;
        }

        public string Source { get; private set; } = "about:blank";
        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context)
        {
            filters.Add(new KeyValuePair<string, CoreWebView2WebResourceContext>(uri, context));
        }

        public void RemoveWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context)
        {
            filters.Remove(new KeyValuePair<string, CoreWebView2WebResourceContext>(uri, context));
        }

        /// <summary>
        /// Loads the page, or the response a WebResourceRequested handler puts in its place, then raises
        /// NavigationCompleted; a page that can't be loaded leaves an empty document.
        /// </summary>
        public void Navigate(string uri)
        {
            var request = new CoreWebView2WebResourceRequestedEventArgs();
            if (filters.Any(f => Regex.IsMatch(uri, "^" + Regex.Escape(f.Key).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase)))
            {
                // The handler runs synchronously with a fresh args object that carries no Request,
                // unlike WebView2, whose args expose the request being made.
                WebResourceRequested?.Invoke(this, request);
            }
            string html = "";
            bool success;
            if (request.Response != null)
            {
                success = request.Response.StatusCode / 100 == 2;
                if (request.Response.Content != null) html = new StreamReader(request.Response.Content).ReadToEnd();
            }
            else
            {
                try
                {
                    html = Load(new Uri(uri));
                    success = true;
                }
                catch (Exception)
                {
                    success = false;
                }
            }
            Document = new HtmlAgilityPack.HtmlDocument();
            Document.LoadHtml(html);
            Source = uri;
            owner.ShowPage();
            // NavigationCompleted is raised before Navigate returns, on the caller's thread; in
            // WebView2, Navigate returns at once and the event follows later.
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(success));
        }

        static string Load(Uri uri)
        {
            if (uri.IsFile) return File.ReadAllText(uri.LocalPath);
            if (!uri.IsLoopback) throw new NotSupportedException("This stand-in loads only file:// and loopback pages.");
            using (var client = new WebClient()) return client.DownloadString(uri);
        }
    }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers)
        {
            // reasonPhrase and headers are dropped here; WebView2 sends them with the response.
            return new CoreWebView2WebResourceResponse { Content = content, StatusCode = statusCode };
        }
    }

    public class CoreWebView2WebResourceResponse
    {
        public Stream Content { get; set; }
        public int StatusCode { get; set; }
    }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        internal CoreWebView2WebResourceRequestedEventArgs() { }

        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public bool IsSuccess { get; }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>The browser control: an address box (Enter opens the address) over the text of the page.</summary>
    public class WebView2 : Control
    {
        readonly TextBox address = new TextBox { Dock = DockStyle.Top };

        public WebView2()
        {
            Controls.Add(address);
            address.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) CoreWebView2?.Navigate(address.Text); };
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            // This completes at once with no browser process to start, unlike WebView2, whose task
            // finishes only when the runtime is ready.
            if (CoreWebView2 == null) CoreWebView2 = new CoreWebView2(this);
            return Task.FromResult(0);
        }

        internal void ShowPage()
        {
            address.Text = CoreWebView2.Source;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (CoreWebView2 == null) return;
            var text = HtmlEntity.DeEntitize(CoreWebView2.Document.DocumentNode.InnerText).Trim();
            var area = new Rectangle(4, address.Height + 4, Width - 8, Height - address.Height - 8);
            TextRenderer.DrawText(e.Graphics, text, Font, area, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}

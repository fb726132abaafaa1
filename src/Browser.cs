using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>The browser of a tool window: the WebView2 control, its navigation and its URL filters.</summary>
    public class Browser
    {
        readonly List<string> filters = new List<string>();
        CoreWebView2WebResourceContext filterContext;

        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; } = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };

        /// <summary>Starts the browser, blocking every request that matches a filter, and returns its DOM context.</summary>
        public async Task<WebView2DevToolsContext> InitAsync()
        {
            await WebView.EnsureCoreWebView2Async();
            WebView.CoreWebView2.WebResourceRequested += (s, e) =>
                e.Response = WebView.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
            return await WebView.CoreWebView2.CreateDevToolsContextAsync();
        }

        /// <summary>Navigates and waits for the page; false when it could not be loaded or was blocked.</summary>
        public async Task<bool> NavigateAndWaitAsync(string url, int timeoutMs)
        {
            var completed = new TaskCompletionSource<bool>();
            EventHandler<CoreWebView2NavigationCompletedEventArgs> handler = (s, e) => completed.TrySetResult(e.IsSuccess);
            WebView.CoreWebView2.NavigationCompleted += handler;
            try
            {
                WebView.CoreWebView2.Navigate(url);
                if (await Task.WhenAny(completed.Task, Task.Delay(timeoutMs)) != completed.Task)
                    throw new TimeoutException($"{url} did not load within {timeoutMs} ms.");
                return completed.Task.Result;
            }
            finally
            {
                WebView.CoreWebView2.NavigationCompleted -= handler;
            }
        }

        /// <summary>Blocks from now on the requests whose URL holds one of the filters, in place of the earlier ones.</summary>
        public void InitFilterUrl(string[] filterUrls, CoreWebView2WebResourceContext context)
        {
            foreach (var filter in filters) WebView.CoreWebView2.RemoveWebResourceRequestedFilter(filter, filterContext);
            filters.Clear();
            filters.AddRange(filterUrls.Select(x => x.Trim()).Where(x => x != "").Select(x => "*" + x + "*"));
            filterContext = context;
            foreach (var filter in filters) WebView.CoreWebView2.AddWebResourceRequestedFilter(filter, context);
        }
    }
}

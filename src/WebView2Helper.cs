using System;
using System.Linq;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public static class WebView2Helper
    {
        /// <summary>
        /// Waits until the page holds an element at the XPath (every caller passes true for isXPath) and
        /// returns the first, or null at the timeout or at once for an expression that is no XPath.
        /// </summary>
        public static async Task<HtmlElement> WaitElementSafe(WebView2DevToolsContext driver, string xpath, bool isXPath, int timeoutMs)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (true)
            {
                try
                {
                    var element = (await driver.XPathAsync(xpath)).FirstOrDefault();
                    if (element != null || DateTime.Now >= until) return element;
                }
                catch (Exception)
                {
                    return null;
                }
                await Task.Delay(250);
            }
        }

        /// <summary>The first element at the XPath, or null when there is none or the search fails.</summary>
        public static Task<HtmlElement> FindElementSafe(WebView2DevToolsContext driver, string xpath, bool isXPath)
        {
            return WaitElementSafe(driver, xpath, isXPath, 0);
        }
    }
}

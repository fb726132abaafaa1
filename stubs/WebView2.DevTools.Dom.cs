// Stand-in for WebView2.DevTools.Dom (not served for net48): real XPath over the page the stand-in
// browser has loaded (HtmlAgilityPack). Scripts are not run: a function of one element that reads a
// property of it ("el => el.textContent") or clicks it ("el => el.click()", which follows a link) is
// evaluated, and any other script raises an error.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using HtmlAgilityPack;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public static class DevToolsContextExtensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView2)
        {
            // This returns at once without opening any DevTools session; the library connects to
            // the page's DevTools protocol first.
            return Task.FromResult(new WebView2DevToolsContext(coreWebView2));
        }
    }

    public class WebView2DevToolsContext
    {
        internal readonly CoreWebView2 CoreWebView2;

        internal WebView2DevToolsContext(CoreWebView2 coreWebView2)
        {
            CoreWebView2 = coreWebView2;
        }

        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            return Task.FromResult(Select(CoreWebView2.Document.DocumentNode, expression));
        }

        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            // This always faults, whatever the script; the library runs the function in the page
            // and returns its result.
            return Task.FromException<T>(new Exception("Evaluation failed: this stand-in runs no page script."));
        }

        internal HtmlElement[] Select(HtmlNode node, string expression)
        {
            var nodes = node.SelectNodes(expression);
            return nodes == null ? new HtmlElement[0] : nodes.Select(n => new HtmlElement(this, n)).ToArray();
        }
    }

    public class Element
    {
        static readonly Regex Function = new Regex(@"^\s*\(?\s*(\w+)\s*\)?\s*=>\s*\{?\s*(?:return\s+)?(\w+)\.(\w+)(\(\))?\s*;?\s*\}?\s*$");
        readonly WebView2DevToolsContext context;
        readonly HtmlNode node;

        internal Element(WebView2DevToolsContext context, HtmlNode node)
        {
            this.context = context;
            this.node = node;
        }

        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            return Task.FromResult(context.Select(node, expression));
        }

        public Task EvaluateFunctionAsync(string script, params object[] args)
        {
            return EvaluateFunctionAsync<object>(script, args);
        }

        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            var m = Function.Match(script ?? "");
            if (!m.Success || m.Groups[1].Value != m.Groups[2].Value)
                return Task.FromException<T>(new Exception("Evaluation failed: this stand-in runs no script but a property read or click() of its element."));
            var name = m.Groups[3].Value;
            object value;
            if (m.Groups[4].Success)
            {
                if (name != "click") return Task.FromException<T>(new Exception("Evaluation failed: " + name + " is not a function."));
                // Only an a element with href reacts, by navigating synchronously; a real click
                // also fires page handlers and acts on buttons and forms.
                if (node.Name == "a" && node.Attributes["href"] != null) context.CoreWebView2.Navigate(Resolve("href"));
                value = null;
            }
            else if (name == "textContent" || name == "innerText") value = HtmlEntity.DeEntitize(node.InnerText);
            else if (name == "innerHTML") value = node.InnerHtml;
            else if (name == "outerHTML") value = node.OuterHtml;
            else if (name == "href" || name == "src") value = Resolve(name);
            else if (name == "disabled") value = node.Attributes["disabled"] != null;
            else value = node.GetAttributeValue(name == "className" ? "class" : name, null);
            return Task.FromResult(value == null ? default(T) : value is T same ? same : (T)Convert.ChangeType(value, typeof(T)));
        }

        string Resolve(string attribute)
        {
            var value = node.GetAttributeValue(attribute, null);
            return value == null ? null : new Uri(new Uri(context.CoreWebView2.Source), value).AbsoluteUri;
        }
    }

    public class HtmlElement : Element
    {
        internal HtmlElement(WebView2DevToolsContext context, HtmlNode node) : base(context, node) { }
    }
}

/*
 * Walks the result pages of a search and collects detail targets for Scrape. On each page, every
 * item's name and link are read and a LeadTarget is added when its key, the last piece of the
 * link, is new. This continues until Session.TargetLimit is reached. The loop then waits out the
 * page's loading indicator, opens the next page after a random delay and repeats. It ends when
 * there is no next page, the next control is disabled or the limit is reached. Each lookup uses
 * the tool's stored code from App.ProsesCode or a fallback.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmVeltaRel : FrmWithCallBack
    {
        /// <summary>
        /// Each pass of the outer loop handles one page. Only a successful next-page click
        /// continues the loop, and every other outcome returns or breaks.
        /// </summary>
        private async Task ScrapeResultsAsync()
        {
            int step = 0;
            // A single instance is reused for every item. An item without a link keeps the
            // previous item's Name and Url, and the key check then blocks a second add.
            DataList data = new DataList();
            try
            {
                while (true)
                {
                    step = 2;
                    if (IsDevelopment)
                    {
                        App.IsiListKode(ToolId, 201, Module1.SERT("", 698003777), Module1.SERT("", 923549181));
                    }
                    string containerXPath = App.ProsesCode(ToolId, Module1.SERT("", 1233145405));
                    if (string.IsNullOrEmpty(containerXPath))
                    {
                        containerXPath = Module1.SERT("", 1792425456);
                    }
                    // If the list container does not appear within 30 s, the run is stopped.
                    HtmlElement container = await WebView2Helper.WaitElementSafe(Driver, containerXPath, true, 30000);
                    if (container == null)
                    {
                        AddLog(Module1.SERT("", 660831796), Module1.SERT("됌됫됣됪", 1149219909), true);
                        StopScrape();
                        return;
                    }

                    step = 3;
                    if (IsDevelopment)
                    {
                        App.IsiListKode(ToolId, 201, Module1.SERT("", 138132085), Module1.SERT("", 1121842846));
                    }
                    string itemXPath = App.ProsesCode(ToolId, Module1.SERT("", 1792095772));
                    if (string.IsNullOrEmpty(itemXPath))
                    {
                        itemXPath = Module1.SERT("", 1456278417);
                    }
                    HtmlElement[] items = await container.XPathAsync(itemXPath);
                    // A page with no items stops the run.
                    if (items.Length == 0)
                    {
                        AddLog(Module1.SERT("", 794445257), Module1.SERT("嗃嗤嗬嗥", 462050698), true);
                        StopScrape();
                        return;
                    }

                    step = 4;
                    foreach (HtmlElement item in items)
                    {
                        // The limit is checked per item, so items past the limit are skipped while
                        // the loop still runs to the end of the page.
                        if (Session.Targets.Count < Session.TargetLimit)
                        {
                            // A function runs on the item before its link is read.
                            await item.EvaluateFunctionAsync(Module1.SERT("", 793939583));

                            step = 5;
                            if (IsDevelopment)
                            {
                                App.IsiListKode(ToolId, 201, Module1.SERT("", 96653580), Module1.SERT("", 906742937));
                            }
                            string linkXPath = App.ProsesCode(ToolId, Module1.SERT("ⷪⷈⷙⷡⷄⷞⷙⷲⷣⷌⷀⷈ", 1772170669));
                            if (string.IsNullOrEmpty(linkXPath))
                            {
                                linkXPath = Module1.SERT("", 117500871);
                            }
                            HtmlElement[] links = await item.XPathAsync(linkXPath);
                            if (links.Length > 0)
                            {
                                data.Name = await links[0].EvaluateFunctionAsync<string>(Module1.SERT("⿀⾅⾘⾛⾅⿀⾋⿌⿋⿋⿀\u2FD7⿱⿀\u2FDD⿑", 195375013), links[0]);
                                data.Url = await links[0].EvaluateFunctionAsync<string>(Module1.SERT("", 1761793266), links[0]);
                            }

                            step = 7;
                            if (!string.IsNullOrEmpty(data.Name))
                            {
                                step = 8;
                                // The key is the last piece of the URL split at the separator. For
                                // example, pieces [p, q, r] give r.
                                string extId = data.Url.Split(new[] { Module1.SERT("ﹼ", 1074527825) }, StringSplitOptions.None).Last();
                                // A target whose key is already present is not added again.
                                if (Session.Targets.Where(t => t.ExtId == extId).Count() == 0)
                                {
                                    Session.Targets.Add(new LeadTarget(extId, data.Name, data.Url, ToolCode, Session.SearchKeyword));
                                }
                            }
                        }
                    }

                    step = 9;
                    if (Session.IsDebug)
                    {
                        AddLog(string.Format(Module1.SERT("", 817605990), Session.Page, items.Length, Session.Targets.Count), Module1.SERT("", 177028132), true);
                    }

                    // The wait repeats only when the exception carries one specific message. Any
                    // other exception is swallowed and the page continues.
                    bool retryWait;
                    do
                    {
                        retryWait = false;
                        step = 10;
                        try
                        {
                            if (IsDevelopment)
                            {
                                App.IsiListKode(ToolId, 201, Module1.SERT("", 347212463), Module1.SERT("", 1319171107));
                            }
                            string loadingXPath = App.ProsesCode(ToolId, Module1.SERT("", 570616710));
                            if (string.IsNullOrEmpty(loadingXPath))
                            {
                                loadingXPath = Module1.SERT("鈽鈽鉡鉢鉳鉼鉉鉦鉷鉪鉦鈺鈻鈯鈵阅阢陒阧阤阦阢阯阧鈼鈼鈼鈵鉏", 1475449362);
                            }
                            HtmlElement loading = await WebView2Helper.FindElementSafe(Driver, loadingXPath, true);
                            if (loading != null)
                            {
                                step = 11;
                                bool isLoading = true;
                                int timeout = 30000;
                                int interval = 500;
                                int elapsed = 0;
                                // The indicator is polled every 500 ms for up to 30000 ms, which
                                // is 60 checks. If it is still loading after that, an exception is
                                // thrown for the catch below.
                                while (isLoading && elapsed < timeout)
                                {
                                    await Task.Delay(interval);
                                    isLoading = await Driver.EvaluateFunctionAsync<bool>(Module1.SERT("\uD7AA\uD7AD힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힏힎힇힚힙힇ퟜ\uD7AA\uD7AD힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇ퟕퟂퟓퟒퟕ\uD7C9힇ퟃ\uD7C8ퟄퟒ\uD7CAퟂ\uD7C9ퟓ힉ퟖퟒퟂퟕퟞퟴퟂퟋퟂퟄퟓ\uD7C8ퟕ힏힀ퟔퟗퟆ\uD7C9힀힎힇힁힁힇ퟦퟕퟕퟆퟞ힉ퟁퟕ\uD7C8\uD7CA힏ퟃ\uD7C8ퟄퟒ\uD7CAퟂ\uD7C9ퟓ힉ퟖퟒퟂퟕퟞퟴퟂퟋퟂퟄퟓ\uD7C8ퟕퟦퟋퟋ힏힀ퟔퟗퟆ\uD7C9힀힎힎힉ퟔ\uD7C8\uD7CAퟂ힏ퟂퟋ힇힚힙힇ퟂퟋ힉ퟓퟂퟟퟓퟤ\uD7C8\uD7C9ퟓퟂ\uD7C9ퟓ힉ퟓퟕퟎ\uD7CA힏힎힇힚힚힚힇힀펰펗폧펒펑펓펗펚펒힉힉힉힀힎힜\uD7AA\uD7AD힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇ퟚ\uD7AA\uD7AD힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇힇", 1749604263));
                                    elapsed += interval;
                                }
                                if (isLoading)
                                {
                                    throw new Exception(Module1.SERT("", 1664737244));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message == Module1.SERT("", 922520808))
                            {
                                retryWait = true;
                            }
                        }
                    }
                    while (retryWait);

                    step = 12;
                    if (IsDevelopment)
                    {
                        App.IsiListKode(ToolId, 201, Module1.SERT("", 1323628533), Module1.SERT("୦୦ନ\u0B12ପଦଧଽନଠଧ\u0B3Aୡଉପଥନ\u0B3A\u0B3A\u0B65୮ହନମବ\u0B64ଥଠଧଢ୮ୠ୩ନଧଭ୩ଽବ\u0B31ଽୡୠ୴୮ཨིོཽཻཹༀཹ୮ଔ୦୧୧୦୧୧୦୧୧", 2004421449));
                    }
                    string nextXPath = App.ProsesCode(ToolId, Module1.SERT("", 2133481111));
                    if (string.IsNullOrEmpty(nextXPath))
                    {
                        nextXPath = Module1.SERT("", 1122937047);
                    }
                    HtmlElement next = await WebView2Helper.FindElementSafe(Driver, nextXPath, true);
                    // Without a next-page control, the run is stopped.
                    if (next == null)
                    {
                        AddLog(Module1.SERT("", 896064660), Module1.SERT("봓봴봼봵", 1080671578), true);
                        StopScrape();
                        return;
                    }
                    // A disabled control is only logged here. It is also used at 686 to prevent
                    // the click.
                    bool isDisabled = await next.EvaluateFunctionAsync<bool>(Module1.SERT("", 1905301788));
                    if (isDisabled)
                    {
                        AddLog(CT.Current.LimitResults, Module1.SERT("楙楾楶楿", 33777936), true);
                    }

                    step = 13;
                    if (Session.Targets.Count < Session.TargetLimit)
                    {
                        step = 14;
                        if (IsDevelopment)
                        {
                            App.IsiListKode(ToolId, 201, Module1.SERT("", 2100141146), Module1.SERT("荥荥茫茑茩茥茤茾茫茣茤茹荢茊茩茦茫茹茹荦荭茺茫茭茯荧茦茣茤茡荭荣荪茫茤茮荪茾茯茲茾荢荣荷荭蝫蝱蝿蝾蝸蝺蜃蝺荭茗", 785744714));
                        }
                        string pageXPath = App.ProsesCode(ToolId, Module1.SERT("⩿⩝⩌⩴⩑⩋⩌⩧⩨⩙⩟⩑⩖⩟⩶⩝⩀⩌", 7481912));
                        if (string.IsNullOrEmpty(pageXPath))
                        {
                            pageXPath = Module1.SERT("岷岷峹峃峻峷島峬峹峱島峫岰峘峻峴峹峫峫岴岿峨峹峿峽岵峴峱島峳岿岱岸峹島峼岸峬峽峠峬岰岱岥岿墹墣墭墬墪墨壑墨岿峅", 388717720);
                        }
                        Element[] nextPages = await Driver.XPathAsync(pageXPath);
                        // The first page element is clicked only when it exists and the next
                        // control is not disabled.
                        if (nextPages.Length != 0 && !isDisabled)
                        {
                            step = 15;
                            await nextPages[0].EvaluateFunctionAsync(Module1.SERT("", 671138129));
                            // The delay is a whole number of seconds. The code waits that long
                            // between the two calls and then twice as long after them, so a delay
                            // of 3 gives 3 s and then 6 s.
                            int delay = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                            await Task.Delay(delay * 1000);
                            await nextPages[0].EvaluateFunctionAsync(Module1.SERT("໊ຏຒຑຏ໊ກ໌ໃໆ໌ໄງຆ", 234557103));
                            await Task.Delay(delay * 2000);
                            // The page counter feeds the debug log for the next page.
                            Session.Page += 1;
                            continue;
                        }
                        AddLog(CT.Current.LimitResults, Module1.SERT("", 2137251243), true);
                    }
                    else
                    {
                        AddLog(CT.Current.LimitResults, Module1.SERT("뮤뮃뮋뮂", 1607515117), true);
                    }
                    // Leaving the loop here does not call StopScrape, unlike the early returns
                    // above.
                    break;
                }
            }
            catch (Exception ex)
            {
                // The stage number and message are logged. This catch does not call StopScrape.
                AddLog(string.Format(Module1.SERT("", 689913321), step, ex.Message), Module1.SERT("", 240298732), true);
            }
        }
    }
}

/*
 * Visits each pending target in Session.Targets, loads its page and fills a Lead with the name,
 * photo, address, phone, email and website read from it. Each field is found with the tool's
 * stored code from App.ProsesCode or a fallback. A lead is added to Result only when it has a key
 * built from its phone or name and no collected lead already has that key, and the session is
 * saved after each added lead. Session.IsProcessing is checked between steps so that a stop
 * request ends the run. When every target is done, the run is stopped, the session is saved and a
 * completion message is shown.
 */
using WebView2.DevTools.Dom;
using Mapster;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;
using Microsoft.Web.WebView2.WinForms;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmVeltaRel : FrmWithCallBack
    {
        /// <summary>
        /// Runs as async void, so every exception must be caught below. The step variable records
        /// the last stage reached so the error log can name it.
        /// </summary>
        private async void Scrape()
        {
            int step = 0;
            Session.LastProcess = "";
            string currentUrl = "";
            try
            {
                step = 1;
                int index = 0;
                int total = Session.Targets.Count;
                // Controls are changed through Invoke so the update runs on the UI thread. The
                // bar's maximum is the target count at the start of the run.
                Invoke(new Action(() =>
                {
                    Progres.Minimum = 0;
                    Progres.Maximum = total;
                    Progres.Value = 0;
                }));

                step = 2;
                // The loop iterates over a copy because targets are removed from Session.Targets
                // inside the loop. Enumerating the live list would throw once it changes.
                foreach (var target in Session.Targets.ToList())
                {
                    // Returning here skips StopScrape and the final session save that run after
                    // the loop.
                    if (!Session.IsProcessing) return;

                    step = 3;
                    // Mapster copies the target's matching properties into a new Lead.
                    var item = target.Adapt<Lead>();
                    index += 1;
                    currentUrl = item.Url;
                    AddLog(string.Format("ᾶ´ᾰ῭ῥᾶῼᾰῢᾶ\u1FFFᾰῤ῭ῷ῭ᾶ῾ᾰ", CT.Current.GetDetail, index, total, item.Name), "", true);

                    // The success flag is not checked. A load that takes longer than 30 s throws
                    // TimeoutException, which ends the whole run through the catch block.
                    await Browser.NavigateAndWaitAsync(item.Url, 30000);

                    if (!Session.IsProcessing) return;

                    step = 5;
                    // ExtId is cleared so that it is rebuilt below from the phone or the name.
                    item.ExtId = null;
                    item.Category = Session.Category;

                    step = 6;
                    if (IsDevelopment) App.IsiListKode(ToolId, 201, "ᄺᄑᄖᄐᄓᄊᄅᄙᄏᄁᄔᄞᄔᄐᄎᄙᄅᄊᄑᄙᄎᄌᄊ", "");
                    var containerCode = App.ProsesCode(ToolId, "");
                    if (containerCode.IsNullOrEmpty()) containerCode = "";
                    // WaitElementSafe returns null when no match appears within 30 s. The target
                    // is then dropped and the bar advances without creating a lead.
                    var container = await WebView2Helper.WaitElementSafe(Driver, containerCode, true, 30000);
                    if (container == null)
                    {
                        AddLog("", "ܟܸܹܰ", true);
                        // Removing by Url drops every target with that address, so it is not
                        // revisited when the saved session is resumed.
                        Session.Targets.RemoveAll(x => x.Url == item.Url);
                        Invoke(new Action(IncreaseProgress));
                    }
                    else
                    {
                        step = 7;
                        if (IsDevelopment) App.IsiListKode(ToolId, 201, "\u1d5c᷎᷍៕៕᷐᷏ﬄﬃﬅᷔᷕ᷒ᷓ᷒៕\u1dfcᷘᷙέСﬃﬅኮф៕៕୭යේċᷠᷞᷘୗක\u1dfdฏභฏဒୠ৶୭ৠକධѲመⳏ⢀⃅ဒїፉ୘ಜࡌ४ꙩҬѿ⃫ଇﺈൎ൏✢✪✌☀ൎັູ⃜ຖุູິ᷐ᷗ⃕∝⃛ⵇᷤﬓױײښ㜻聲ᷢᷤۼޭﬄ✪ﯘﯝᵦฏαⵂᷲឌឌﰗFrom", "렐렑렑롖레");
                        var nameCode = App.ProsesCode(ToolId, "");
                        if (nameCode.IsNullOrEmpty()) nameCode = "";
                        var nameEls = await container.XPathAsync(nameCode);
                        if (nameEls.Length > 0) item.Name = await nameEls[0].EvaluateFunctionAsync<string>("", nameEls[0]);

                        if (IsDevelopment) App.IsiListKode(ToolId, 201, "\u1d5c᷎᷍៕៕᷐᷏ﬄﬃﬅ᷏ᷔᷕ᷒ᷓ᷒័៘\u1dfcᷘᷙέСﬃﬅŚש㤈囸㥺敲喜㔷ᷠᷞᷘஙஔୠ৶୭ৠକධѲመⳏ⢀⃅୚உឪ㗯溷份狨᷏ച:㗣㷥呻ല※ǋǀ⃎ஞ஗ളⵢ⃓ࠅࡣش煻⬹Ⲓ⋟栐⋪ș∋ŀǀ⃕ఐⳋⷍ⃀ﰪᾴ࿉಍ᷳ⃗⃐౧ജₓॾⵤ⃚႗࿋⃟堿⃖ഒᷝಖ⳧౯᷃Ⓚᷚᷝॄᷢ⃕⃃ۼⲝ⃓ᷢↀὉᷝᷤ₃213번지", "");
                        var photoCode = App.ProsesCode(ToolId, "");
                        if (photoCode.IsNullOrEmpty()) photoCode = "";
                        var photoEls = await container.XPathAsync(photoCode);
                        if (photoEls.Length > 0)
                        {
                            var photoHtml = await photoEls[0].EvaluateFunctionAsync<string>("");
                            var m = Regex.Match(photoHtml, "ợỤỺỊẾọằẴịẾẸẼẩếọằẴịỊế");
                            if (m.Success) item.Photo = m.Groups[1].Value;
                        }

                        step = 11;
                        if (IsDevelopment) App.IsiListKode(ToolId, 201, "ᶲᶻᶴⵂⲑⲚﯘﯝষߌ絙what⃘仚狢Ň̀Ŀŀ∀ↀᷝℸℴᷘᷲﺈ⃚₾ເఇោŀŀŀ⻩姯₿⃘𞴧𞴜𞴦ދޓᷲↁↅṽⳤᷝᷤၳᷲప౯¤᷐᷏₩᷐᷏₩᷎᷍Ⲕ៖ְָױײߵࠌݿ⏀∵ᷙᷚ㤭能⠹ഔᷣᷜ忌慷悰㷆᷎᷍៕᷎ᷙᷝ᷍Ⲕ៖ָࠁ៕⃞౯ℸℴᷘᷲⵙrhs", "ﭴﭵﭵשׁ");
                        var addressCode = App.ProsesCode(ToolId, "");
                        if (addressCode.IsNullOrEmpty()) addressCode = "碏碎碎磑";
                        // The address is searched in the whole page (Driver), not only inside the
                        // container.
                        var addressEls = await Driver.XPathAsync(addressCode);
                        if (addressEls.Length > 0)
                        {
                            item.Address = await addressEls.First().EvaluateFunctionAsync<string>("Address = value;", addressEls.First());
                            var parts = item.Address.Split("냿", StringSplitOptions.None);
                            // City is the second-to-last piece of the split address. For example,
                            // pieces [a, b, c] give City = b. With a single piece, City keeps its
                            // earlier value.
                            if (parts.Length > 1) item.City = parts[parts.Length - 2];
                            item.Country = "ᄺᄍᄔᄟᄙᄊᄑᄙ";
                        }

                        step = 12;
                        if (IsDevelopment) App.IsiListKode(ToolId, 201, "ퟌퟮ\uD7FFퟏퟮ\uD7FFퟪퟢퟧퟔퟛퟣퟤퟥퟮ", "⏯⏮⏮⎨⎚⎢⎮⎯⎵⎠⎨⎯⎲⏩⎁⎢⎭⎠⎲⎲⏭⏦⎧⎨⏬⎱⎩⎮⎯⎤⏦⏨⎜⏮⏯⏯");
                        var phoneCode = App.ProsesCode(ToolId, "");
                        if (phoneCode.IsNullOrEmpty()) phoneCode = "";
                        var phoneEls = await container.XPathAsync(phoneCode);
                        if (phoneEls.Length > 0)
                        {
                            item.Phone = await phoneEls.First().EvaluateFunctionAsync<string>("const classes = target.className.split(' ');", phoneEls.First());
                            var re = new string[] { "쭺", "ܜܚܖ", "瘷", "ꛪ", "㳮", "赯", "䁆", "䔆" };
                            // ReplaceByEmpty removes each listed string from the phone text before
                            // it is formatted.
                            item.Phone = item.Phone.ReplaceByEmpty(re);

                            if (!string.IsNullOrEmpty(item.Phone)) item.Phone = StringHelper.FormatPhone(item.Phone, Session.Cfg.PhoneFormat, Session.Cfg.FilterPhoneInitial);
                            if (!string.IsNullOrEmpty(item.Phone2)) item.Phone2 = StringHelper.FormatPhone(item.Phone2, Session.Cfg.PhoneFormat, Session.Cfg.FilterPhoneInitial);
                        }

                        step = 12;
                        if (IsDevelopment) App.IsiListKode(ToolId, 201, "\u1d5c᷎᷍៕៕᷐᷏ﬄﬃﬅ᷏ᷔᷕ᷒ᷓ᷒័៘\u1dfcᷘᷙέСﬃﬅᷠᷴᷲᷞᷘୠ৶୭ৠକධѲመⳏ⢀⃅ᾩᷲᷞᷘୱީᷢᷤ₃Ŀ∀ↀ⃘⃘ᷝᷚὨὪὬᷙἲ⃘ᷝutm", "");
                        var emailCode = App.ProsesCode(ToolId, "");
                        if (emailCode.IsNullOrEmpty()) emailCode = "";
                        var emailEls = await container.XPathAsync(emailCode);
                        if (emailEls.Length > 0)
                        {
                            item.Email = await emailEls.First().EvaluateFunctionAsync<string>("", emailEls.First());
                        }

                        // The key prefers the phone, then the name, then "". For example, phone
                        // "123" with name "X" gives ExtId "123".
                        if (string.IsNullOrEmpty(item.ExtId))
                        {
                            if (!string.IsNullOrEmpty(item.Phone)) item.ExtId = item.Phone;
                            else if (!string.IsNullOrEmpty(item.Name)) item.ExtId = item.Name;
                            else item.ExtId = "";
                        }

                        Lead duplicate = null;
                        // An empty key skips the duplicate check. The add step at 436 also needs
                        // the key, so such a lead is never stored and its target stays in
                        // Session.Targets.
                        if (!string.IsNullOrEmpty(item.ExtId))
                            duplicate = Result.Datas.FirstOrDefault(x => x.ExtId == item.ExtId);

                        if (duplicate != null)
                        {
                            AddLog(string.Format("", step, item.Url, CT.Current.DuplicateData), "佰佗佟佖", true);
                            Session.Targets.RemoveAll(x => x.Url == item.Url);
                            Invoke(new Action(IncreaseProgress));
                        }
                        else
                        {
                            step = 15;
                            var websiteEls = await Driver.XPathAsync("");
                            if (websiteEls.Length > 0)
                            {
                                item.Website = await websiteEls[0].EvaluateFunctionAsync<string>("", websiteEls[0]);
                            }

                            step = 16;
                            if (!string.IsNullOrEmpty(item.ExtId))
                            {
                                step = 19;
                                Session.Targets.RemoveAll(x => x.Url == item.Url);
                                Result.AddData(item);
                                // These TabResult values are handed to AddResultRow together with
                                // the row's lead.
                                var tabRes = new TabResult
                                {
                                    Name = 250,
                                    Phone = 150,
                                    Email = 150,
                                    Photo = 150,
                                    City = 170,
                                    Address = 100,
                                    State = 130
                                };
                                Invoke(new Action(() => AddResultRow(item, tabRes)));
                                Session.LastUpdate = DateTime.Now;
                                // The session is saved after each stored lead, so a stop or crash
                                // keeps the progress made so far.
                                SaveSession(false);
                                FrmMenu.SetResultCount(Account, Result.Datas.Count.ToString());
                            }

                            step = 17;
                            // The bar advances for every non-duplicate target, whether it was
                            // stored or not. Duplicates and missing containers advance it through
                            // IncreaseProgress instead.
                            Invoke(new Action(() => { Progres.Value += 1; }));

                            step = 18;
                            if (Session.IsDebug) AddLog(JsonConvert.SerializeObject(item), "瀿瀘瀐瀙", true);

                            if (!Session.IsProcessing) return;
                        }
                    }

                    step = 19;
                    // The pause is drawn in whole seconds between the configured minimum and
                    // maximum, then converted to milliseconds. It follows every target, including
                    // dropped and duplicate ones.
                    var delay = new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
                    ShowWaiting(delay);
                    await Task.Delay(delay * 1000);
                }

                step = 20;
                // This point is reached only when the loop ran through every target without a stop
                // request.
                StopScrape();
                timerSaveSetting.Enabled = false;
                Session.LastProcess = "Selesai";
                Session.LastUpdate = DateTime.Now;
                SaveSession(false);

                step = 21;
                int timeout = 10000;
                // The loop checks every 100 ms, 100 times in all, which gives up to 10 s for every
                // lead to reach a Progres of 2 or more. After the timeout, the run continues
                // anyway.
                for (int i = 0; i < timeout / 100; i++)
                {
                    if (Result.Datas.Count(x => x.Progres < 2) == 0) break;
                    await Task.Delay(100);
                }

                step = 22;
                // The browser returns to the last visited target without waiting for the page to
                // load.
                Browser.WebView.CoreWebView2.Navigate(currentUrl);
                var completedMessage = CT.Current.Completed.Replace("JsObsalin", ToolName);
                AddLog(completedMessage, "", true);
                ShowSuccessDialog(completedMessage, true);
            }
            catch (Exception ex)
            {
                // Logs the stage where the failure happened together with the exception message,
                // then stops the run.
                AddLog(string.Format("ᴏᴃᴂᴀᴘᴀ{0}: {1}", step, ex.Message), "ὌὉὈὠὁὐ", true);
                StopScrape();
            }
        }
    }
}

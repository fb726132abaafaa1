/*
 * Drives the main window on the UI thread that Ui.Run provides, clicking its buttons and reading
 * its non-public controls by field name through Ui.Get. Several facts save a session, dispose the
 * window and open a new one to check what was read back, relying on Run having deleted the
 * Sessions folder so each fact starts empty. Asynchronous work is awaited by pumping messages with
 * Until. Message boxes are answered by OnForm handlers registered before the click, so a box
 * opened during the click can still be found and closed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Obsalin.Tests.Ui;

namespace Obsalin.Tests
{
    public class MainWindowTests
    {
        static Button Button(Form form, string name) => Get<Button>(form, name);

        /// <summary>
        /// Builds a window whose saved session stopped mid-run: LastProcess is "Page", min and max
        /// detail interval are both set to the given value, and each page name becomes one target
        /// (name used for the first two arguments). It saves and disposes that window, then returns
        /// a fresh one that has loaded the session.
        /// </summary>
        static FrmVeltaRel SavedSessionWithTargets(int interval, params string[] pages)
        {
            var first = Open();
            first.Session.LastProcess = "Page";
            first.Session.Category = "Shops";
            first.Session.Cfg.IntervalDetailMin = interval;
            first.Session.Cfg.IntervalDetailMax = interval;
            foreach (var page in pages) first.Session.Targets.Add(new LeadTarget(page, page, Page(page), first.ToolCode, ""));
            first.SaveSession(false);
            first.Dispose();
            return Open();
        }

        [Fact]
        public void ProcessOnAPageEndsIdleLoggedWithNoTargets()
        {
            Run(() =>
            {
                var form = Open();
                // The page must load first (a true result), so the process has a page to work on.
                Assert.True(Complete(form.Browser.NavigateAndWaitAsync(Page("list.html"), 5000)));
                Get<Control>(form, "Category").Text = "Shops";
                Get<NumericUpDown>(form, "LimitResults").Value = 5;
                // Counted before the click so the check below expects exactly one new log entry.
                var logs = form.Session.Logs.Count;

                Button(form, "BtnProses").PerformClick();
                // The process runs asynchronously, so messages are pumped until IsProcessing
                // drops.
                Until(() => !form.Session.IsProcessing);

                Assert.Equal("Shops", form.Session.Category);
                Assert.Equal(5, form.Session.TargetLimit);
                Assert.Empty(form.Session.Targets);
                Assert.NotEqual("Page", form.Session.LastProcess);
                Assert.Equal(logs + 1, form.Session.Logs.Count);
                Assert.True(Get<ListBox>(form, "LogView").Items.Count > 0);
                // The button showing the Start text again is how the idle state is seen.
                Assert.Equal(CT.Current.Start, Button(form, "BtnProses").Text);
            });
        }

        [Fact]
        public void StopWhileWaitingBetweenEntriesEndsIdle()
        {
            Run(() =>
            {
                // An interval of 2 with two targets leaves a wait between the first and second
                // entry, which is where the stop lands.
                var form = SavedSessionWithTargets(2, "detail.html", "list.html");
                Button(form, "BtnContinue").PerformClick();
                Assert.Equal(CT.Current.Stop, Button(form, "BtnProses").Text);
                var waiting = Get<Control>(form, "Waiting");
                Until(() => waiting.Visible);

                // The same button acts as Stop while processing.
                Button(form, "BtnProses").PerformClick();

                // Checked right after the click with no pumping, so stopping has to take effect
                // during the click itself.
                Assert.False(form.Session.IsProcessing);
                Assert.False(waiting.Visible);
                Assert.Equal(CT.Current.Start, Button(form, "BtnProses").Text);
                // Pumps messages for three seconds so any work left from the cancelled wait would
                // have had time to run; exactly one target must still remain.
                var wait = System.DateTime.Now.AddSeconds(3);
                Until(() => System.DateTime.Now > wait);
                Assert.Single(form.Session.Targets);
                Assert.NotEqual("Selesai", form.Session.LastProcess);
            });
        }

        [Fact]
        public void ContinueDropsTargetsNotFoundOrNotLoadedAndCompletes()
        {
            Run(() =>
            {
                // Interval 0 removes the wait, and missing.html does not exist, so that target
                // cannot load.
                var form = SavedSessionWithTargets(0, "detail.html", "missing.html");
                Assert.Equal("Shops", form.Session.Category);
                Assert.Equal(2, form.Session.Targets.Count);
                Assert.True(Button(form, "BtnContinue").Visible);
                string message = null;
                // The success box's first control holds the message text.
                OnForm(f => f.Text == "Success", f => { message = f.Controls[0].Text; f.Close(); });

                Button(form, "BtnContinue").PerformClick();
                Until(() => message != null);

                // The expected text comes from CT.Current.Completed with "JsObsalin" replaced by
                // the window's ToolName.
                var completed = CT.Current.Completed.Replace("JsObsalin", form.ToolName);
                Assert.Equal(completed, message);
                Assert.Empty(form.Session.Targets);
                Assert.Equal(completed, form.Session.Logs.Last().Message);
                Assert.False(form.Session.IsProcessing);
                form.Dispose();
                // A fresh window shows that the finished state ("Selesai", no Continue button) was
                // saved.
                var reopened = Open();
                Assert.Equal("Selesai", reopened.Session.LastProcess);
                Assert.False(Button(reopened, "BtnContinue").Visible);
            });
        }

        [Fact]
        public void FilterBlocksAMatchingPageAndLetsAnotherLoad()
        {
            Run(() =>
            {
                // Built directly rather than with Open so FilterUrls is set before Show; of the
                // two pipe-separated entries only "blocked" matches a page here.
                var form = new FrmVeltaRel();
                form.Session.Cfg.FilterUrls = "nothing|blocked";
                form.Show();
                Until(() => form.Driver != null);

                // The blocked page reports false and leaves no h1 for the driver to find.
                Assert.False(Complete(form.Browser.NavigateAndWaitAsync(Page("blocked.html"), 5000)));
                Assert.Empty(Complete(form.Driver.XPathAsync("//h1")));
                Assert.True(Complete(form.Browser.NavigateAndWaitAsync(Page("list.html"), 5000)));
                Assert.Single(Complete(form.Driver.XPathAsync("//h1")));
            });
        }

        [Fact]
        public void ResultsAndLogAreShownAndReadBackAfterSave()
        {
            Run(() =>
            {
                var form = Open();
                var lead = new Lead { ExtId = "1", Name = "Toko Maju", Phone = "+628123" };
                form.Result.AddData(lead);
                // The TabResult values are column widths; the Name width of 250 is checked on the
                // grid below.
                form.AddResultRow(lead, new TabResult { Name = 250, Phone = 150, Email = 150, Photo = 150, City = 170, Address = 100, State = 130 });
                form.AddLog("hello", "Info", true);
                FrmMenu.SetResultCount(form.Account, "1");
                Assert.EndsWith("(1)", form.Text);
                var grid = Get<DataGridView>(form, "ResultGrid");
                Assert.Equal("Toko Maju", grid.Rows[0].Cells["Name"].Value);
                Assert.Equal(250, grid.Columns["Name"].Width);
                Assert.Contains("hello", (string)Get<ListBox>(form, "LogView").Items.Cast<object>().Last());

                // Stops the periodic save timer so the explicit SaveSession below is the only
                // save.
                Get<Timer>(form, "timerSaveSetting").Enabled = false;
                form.SaveSession(false);
                form.Dispose();
                var reopened = Open();
                Assert.Equal("Toko Maju", reopened.Result.Datas.Single().Name);
                Assert.Contains(reopened.Session.Logs, x => x.Message == "hello" && x.Type == "Info");
            });
        }

        [Fact]
        public void ProgramStartsTheMainWindowIdle()
        {
            Run(() =>
            {
                FrmVeltaRel seen = null;
                string text = null;
                bool categoryEnabled = false, progresVisible = true, continueVisible = true;
                // Matching only once Driver is set means the state is read after the window has
                // finished starting.
                OnForm(f => f is FrmVeltaRel frm && frm.Driver != null, f =>
                {
                    seen = (FrmVeltaRel)f;
                    text = Button(f, "BtnProses").Text;
                    categoryEnabled = Get<Control>(f, "Category").Enabled;
                    progresVisible = Get<Control>(f, "Progres").Visible;
                    continueVisible = Button(f, "BtnContinue").Visible;
                    f.Close();
                });
                // The handler above runs inside the program's own message loop; closing the window
                // there lets this call return.
                typeof(FrmVeltaRel).Assembly.EntryPoint.Invoke(null, null);
                Assert.NotNull(seen);
                Assert.Equal(CT.Current.Start, text);
                Assert.True(categoryEnabled);
                Assert.False(progresVisible);
                Assert.False(continueVisible);
                Assert.False(seen.Session.IsProcessing);
            });
        }
    }
}

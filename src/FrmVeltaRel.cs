/*
 * Runs a scraping form whose state lives in the shared Session object. On load it restores the
 * category and result limit, resets the controls through Start, then initialises the WebView2
 * browser and its URL filter. The process button toggles between two roles. When idle, it stores
 * the inputs, marks Session as processing, awaits ScrapeResultsAsync, and then, if still
 * processing, records LastProcess as "Page" and locks the form before fetching details. When busy,
 * it stops the run. While running, a timer saves the session periodically, and a separate
 * countdown timer shows the waiting seconds left.
 */
using System;
using System.Windows.Forms;
using Mapster;
using Microsoft.Web.WebView2.Core;

namespace Obsalin {
    public partial class FrmVeltaRel : FrmWithCallBack
    {
        int WaitingSeconds;

        public FrmVeltaRel() : base(1, "VeltaRel", "VeltaRel", Environment.UserName)
        {
            InitializeComponent();
        }

        private async void FrmVeltaRel_Load(object sender, EventArgs e)
        {
            Category.Text = Session.Category;
            LimitResults.Value = Session.TargetLimit;
            Start();
            // Continue is offered only when an earlier run ended after the page stage with targets
            // left, so detail fetching can resume.
            BtnContinue.Visible = Session.LastProcess == "Page" && Session.Targets.Count > 0;
            Driver = await Browser.InitAsync();
            // The URL filter is applied through Browser, so it is set up only after the driver has
            // been initialised.
            InitCallBackFilter();
        }

        private async void BtnProses_Click(object sender, EventArgs e)
        {
            // While a run is active, the same button acts as Stop.
            if (Session.IsProcessing) {
                StopScrape();
                return;
            }
            Session.Category = Category.Text;
            Session.TargetLimit = (int)LimitResults.Value;
            Session.IsProcessing = true;
            BtnProses.Text = CT.Current.Stop;
            timerSaveSetting.Enabled = true;

            await ScrapeResultsAsync();
            // This is checked again because Stop may have been pressed during the await, which
            // clears IsProcessing through Start.
            if (Session.IsProcessing) {
                Session.LastProcess = "Page";
                LockOtherForProses();
            }
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            LockOtherForProses();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // Adapt maps the settings into a new AppSettings object, kept so a cancelled dialog
            // can put the old settings back.
            var cfg = Session.Cfg.Adapt<AppSettings>();
            using (var frm = new FrmVeltaRelSetting(Session))
                if (frm.ShowDialog(this) != DialogResult.OK) Session.Cfg = cfg;
            // The filter is rebuilt and the session saved whether or not the dialog was accepted.
            InitCallBackFilter();
            SaveSession(false);
        }

        private void timerSaveSetting_Tick(object sender, EventArgs e)
        {
            SaveSession(false);
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            // The countdown drops once per tick. For example, after ShowWaiting(3) the label reads
            // 3, then 2, then 1, and on the third tick the timer stops and the label is hidden.
            WaitingSeconds -= 1;
            if (WaitingSeconds <= 0) StartWaiting();
            else Waiting.Text = $"{WaitingSeconds} {CT.Current.Seconds}";
        }

        void GetDetail()
        {
            Scrape();
        }

        void StopScrape()
        {
            StartWaiting();
            Start();
        }

        void ShowWaiting(int seconds)
        {
            WaitingSeconds = seconds;
            Waiting.Text = $"{seconds} {CT.Current.Seconds}";
            Waiting.Visible = true;
            TimerWaiting.Start();
        }

        void LockOtherForProses()
        {
            BtnContinue.Visible = false;

            // Only the "Page" state leads on to locking and detail fetching; in any other state
            // the method just hides Continue.
            if (Session.LastProcess == "Page") {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;

                Progres.Visible = true;
                BtnExportToExcel.Visible = false;

                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = CT.Current.Stop;
                BtnProses.Enabled = true;

                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;

                GetDetail();
            }
        }

        void StartWaiting() {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        void InitCallBackFilter() {
            if (!String.IsNullOrEmpty(Session.Cfg.FilterUrls)) {
                // The patterns are separated by "|", so "a|b" gives two entries, and
                // StringSplitOptions.None keeps empty segments such as the one in "a||b".
                var filterUrl = Session.Cfg.FilterUrls.Split(@"|", StringSplitOptions.None);

                Browser.InitFilterUrl(filterUrl, CoreWebView2WebResourceContext.All);
            }
        }

        /// <summary>
        /// Start returns the form to idle: it clears the processing flags, re-enables the inputs,
        /// stops both save timers, stamps LastUpdate and saves.
        /// </summary>
        void Start() {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;

            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;

            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;

            BtnProses.Text = CT.Current.Start;
            BtnProses.Enabled = true;

            Progres.Visible = false;
            // Export is shown only when there are collected results.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        void IncreaseProgress() {
            Progres.Value += 1;
        }
    }
}

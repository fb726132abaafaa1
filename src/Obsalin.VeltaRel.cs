using System;
using Microsoft.Web.WebView2.Core;

namespace Obsalin {
    public partial class FrmVeltaRel : FrmWithCallBack
    {
        void LockOtherForProses()
        {
            BtnContinue.Visible = false;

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
                var filterUrl = Session.Cfg.FilterUrls.Split(@"|", StringSplitOptions.None);

                Browser.InitFilterUrl(filterUrl, CoreWebView2WebResourceContext.All);
            }
        }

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

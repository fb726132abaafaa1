namespace Obsalin
{
    partial class FrmVeltaRel
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.FlowLayoutPanel PanelTop;
        private Sunny.UI.UITextBox Category;
        private System.Windows.Forms.NumericUpDown LimitResults;
        private Sunny.UI.UIComboBox SaveToList;
        private Sunny.UI.UISymbolButton BtnAddList;
        private Sunny.UI.UISymbolButton BtnRefreshList;
        private Sunny.UI.UISymbolButton BtnOtherOptions;
        private Sunny.UI.UISymbolButton BtnActions;
        private Sunny.UI.UISymbolButton BtnProses;
        private Sunny.UI.UISymbolButton BtnContinue;
        private Sunny.UI.UISymbolButton BtnExportToExcel;
        private System.Windows.Forms.ProgressBar Progres;
        private Sunny.UI.UILabel Waiting;
        private Sunny.UI.UITabControl TabMain;
        private System.Windows.Forms.TabPage TabBrowser;
        private System.Windows.Forms.TabPage TabResults;
        private System.Windows.Forms.TabPage TabLog;
        private System.Windows.Forms.Timer timerSaveSetting;
        private System.Windows.Forms.Timer timerSaveToDb;
        private System.Windows.Forms.Timer TimerWaiting;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.Category = new Sunny.UI.UITextBox();
            this.LimitResults = new System.Windows.Forms.NumericUpDown();
            this.SaveToList = new Sunny.UI.UIComboBox();
            this.BtnAddList = new Sunny.UI.UISymbolButton();
            this.BtnRefreshList = new Sunny.UI.UISymbolButton();
            this.BtnOtherOptions = new Sunny.UI.UISymbolButton();
            this.BtnActions = new Sunny.UI.UISymbolButton();
            this.BtnProses = new Sunny.UI.UISymbolButton();
            this.BtnContinue = new Sunny.UI.UISymbolButton();
            this.BtnExportToExcel = new Sunny.UI.UISymbolButton();
            this.Progres = new System.Windows.Forms.ProgressBar();
            this.Waiting = new Sunny.UI.UILabel();
            this.TabMain = new Sunny.UI.UITabControl();
            this.TabBrowser = new System.Windows.Forms.TabPage();
            this.TabResults = new System.Windows.Forms.TabPage();
            this.TabLog = new System.Windows.Forms.TabPage();
            this.timerSaveSetting = new System.Windows.Forms.Timer(this.components);
            this.timerSaveToDb = new System.Windows.Forms.Timer(this.components);
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // PanelTop
            //
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Height = 34;
            this.PanelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.Category, this.LimitResults, this.SaveToList, this.BtnAddList, this.BtnRefreshList,
                this.BtnOtherOptions, this.BtnActions, this.BtnProses, this.BtnContinue, this.BtnExportToExcel,
                this.Progres, this.Waiting });
            this.Category.Width = 200;
            this.LimitResults.Maximum = 100000;
            this.LimitResults.Width = 80;
            this.SaveToList.Width = 150;
            this.BtnAddList.Text = "Add list";
            this.BtnRefreshList.Text = "Refresh";
            this.BtnOtherOptions.Text = "Options";
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            this.BtnActions.Text = "Actions";
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            this.BtnContinue.Text = "Continue";
            this.BtnContinue.Visible = false;
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            this.BtnExportToExcel.Text = "Export to Excel";
            this.BtnExportToExcel.Width = 110;
            this.Progres.Width = 200;
            this.Waiting.AutoSize = true;
            this.Waiting.Visible = false;
            //
            // TabMain
            //
            this.TabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabMain.Controls.AddRange(new System.Windows.Forms.Control[] { this.TabBrowser, this.TabResults, this.TabLog });
            this.TabBrowser.Text = "Browser";
            this.TabBrowser.Controls.Add(this.Browser.WebView);
            this.TabResults.Text = "Results";
            this.TabResults.Controls.Add(this.ResultGrid);
            this.TabLog.Text = "Log";
            this.TabLog.Controls.Add(this.LogView);
            //
            // timers
            //
            this.timerSaveSetting.Interval = 60000;
            this.timerSaveSetting.Tick += new System.EventHandler(this.timerSaveSetting_Tick);
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
            //
            // FrmVeltaRel
            //
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.TabMain);
            this.Controls.Add(this.PanelTop);
            this.Load += new System.EventHandler(this.FrmVeltaRel_Load);
            this.ResumeLayout(false);
        }
    }
}

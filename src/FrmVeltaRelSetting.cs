/*
 * A settings dialog that edits the shared AppSettings held in Session.Cfg. On load, SetCfg copies
 * the settings into the controls, then SdhInit is raised and the phone-initial preview is built.
 * Some handlers write single values into Session.Cfg as soon as they fire, while btnOK_Click
 * copies every field, converts the interval boxes to integers, encrypts the password and stamps
 * Session.LastUpdate. Reset fills the controls from a fresh AppSettings, and those values reach
 * Session.Cfg only through the same handlers or OK.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Sunny.UI;
using System.Linq;
using System.Collections.Concurrent;
using Newtonsoft.Json.Serialization;
using Microsoft.Web.WebView2.Core;
using System.Security.Policy;
using Microsoft.Web.WebView2.WinForms;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmVeltaRelSetting : UIEditForm
    {
        /// <summary>
        /// The session is shared with the caller, so every write to Session.Cfg here changes the
        /// live settings directly, with no copy to roll back.
        /// </summary>
        AppSession Session;
        /// <summary>
        /// Stays false until Load has filled the controls, so the change handlers do not rebuild
        /// the preview from half-loaded values; after that, Reset's SetCfg call does rebuild it.
        /// </summary>
        bool SdhInit = false;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;

        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;

        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmVeltaRelSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            // Registering the form lets it be reached through App.TranslateForms; the call below
            // applies the current texts once at construction.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written at once, so the format reaches Session.Cfg even if OK is never pressed.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmVeltaRelSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        /// <summary>
        /// posWhere records how far the method got (0, 2 or 3) so the debug log shows which stage
        /// threw.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            var posWhere = 0;

            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                posWhere = 2;

                // A full-width question mark in an interval box is replaced by 1 before
                // conversion; any other non-numeric text, including an empty box, makes
                // Convert.ToInt32 throw a FormatException.
                if (IntervalListMin.Text == "？") IntervalListMin.Text = "1";
                if (IntervalListMax.Text == "？") IntervalListMax.Text = "1";
                if (IntervalNextPageMin.Text == "？") IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "？") IntervalNextPageMax.Text = "1";
                if (IntervalDetailMin.Text == "？") IntervalDetailMin.Text = "1";
                if (IntervalDetailMax.Text == "？") IntervalDetailMax.Text = "1";

                // Only one trailing CRLF is removed: "a\r\nb\r\n" becomes "a\r\nb", but
                // "a\r\n\r\n" keeps one "\r\n".
                if (StringHelper.Right(FilterUrls.Text, 2) == "\r\n") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 2);

                posWhere = 3;

                Session.Cfg.Username = Username.Text;
                // The same container name must be passed to DecryptRSA in SetCfg, or stored
                // passwords cannot be read back.
                Session.Cfg.Password = Password.Text.EncryptRSA("MyKeyContainer");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Fields are assigned one by one, so a failure leaves the earlier ones written: if
                // IntervalListMax holds "abc", the username, password, phone option and
                // IntervalListMin are already in Session.Cfg, but LastUpdate is not set.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                App.Debug($"(Form {posWhere}) {ex.Message}", "btnOK_Click");
                ShowErrorDialog(ex.Message);
                // Setting DialogResult to None keeps the dialog open after the error so the user
                // can correct the value.
                DialogResult = DialogResult.None;
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The box is cleared first, so a settings object with an empty password does not keep
            // the previous text, for example after Reset.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact gives -1 when no item matches, which leaves no format selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!string.IsNullOrEmpty(cfg.Password))
                Password.Text = cfg.Password.DecryptRSA("MyKeyContainer");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // All texts come from the properties of CT.Current; the phone-initial hint is not set
            // here but appended by SetFilterPhoneInitial.
            var tr = CT.Current;

            this.Text = tr.Options;
            TabOptions.Text = tr.Options;
            TabFilters.Text = tr.Filters;

            LblLogin.Text = tr.Login;
            LblUsername.Text = tr.Username;
            LblPassword.Text = tr.Password;
            LblOptions.Text = tr.Options;
            IsSaveOnlyHasPhone.Text = tr.IsSaveOnlyHasPhone;
            LblInterval.Text = tr.Interval;
            LblIntervalList.Text = tr.GetList;
            LblIntervalNextPage.Text = tr.NextPage;
            LblIntervalDetail.Text = tr.GetDetail;

            LblSecond1.Text = tr.Seconds;
            LblSecond2.Text = tr.Seconds;
            LblSecond3.Text = tr.Seconds;
            LblFilterUrls.Text = tr.FilterBlockedUrls;
            BtnReset.Text = tr.ResetDefault;
        }

        /// <summary>
        /// The preview joins the initials with a prefix taken from the phone format, and it also
        /// saves the cleaned initials text to Session.Cfg.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var lines = "";

            try
            {
                // Assigning the text can raise TextChanged and call this method again, but the
                // marks are then gone, so the second pass leaves the text unchanged.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("？", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (PhoneFormat.Text != "" && FilterPhoneInitial.Text != "")
                {
                    var phoneFormat = PhoneFormat.Text;
                    // The prefix is the part of the format text found between the two markers.
                    var ansi = StringHelper.GetBetween(phoneFormat, "はははが", "ははは穏");

                    if (FilterPhoneInitial.Text != "")
                    {
                        // For example, two entries 13 and 15 separated by the split marker produce
                        // two preview lines, each the prefix, the entry and the trailing marker,
                        // joined with the separator below.
                        var initials = FilterPhoneInitial.Text.Split("ははは", StringSplitOptions.None);
                        var initialLines = new List<string>();

                        foreach (var initial in initials)
                        {
                            initialLines.Add(ansi + initial + "ははは");
                        }
                        lines = string.Join("ヿヿ", initialLines);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the label is still set below, with whatever lines were
                // built.
                App.Debug("" + ex.Message, "SetFilterPhoneInitial");
            }

            // When the format or the initials are empty, lines stays empty and the label starts
            // with the separator followed by the translated hint.
            FilterPhoneInitialInfo.Text = lines + "ヿヿ" + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

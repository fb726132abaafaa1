/*
 * Tests the settings dialog opened by the main window's BtnOtherOptions button: OK with typed
 * fields, Reset, and a numeric box holding text. Each act runs in an OnForm timer while the dialog
 * is open, and InDialog returns only after it closes, so later checks see what OK stored or left
 * unchanged. The password check expects the stored value to differ from the typed one while the
 * dialog shows the typed text again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Obsalin.Tests.Ui;

namespace Obsalin.Tests
{
    public class SettingsDialogTests
    {
        static TextBox Box(Form form, string name) => Get<TextBox>(form, name);

        /// <summary>Opens the dialog from the main window's button and acts on it; returns when it is closed.</summary>
        static void InDialog(FrmVeltaRel form, Action<Form> act)
        {
            // Registered before the click, because the dialog is modal and the click does not
            // return until it is closed.
            OnForm(f => f is FrmVeltaRelSetting, act);
            Get<Button>(form, "BtnOtherOptions").PerformClick();
        }

        [Fact]
        public void OkStoresTheFieldsWithThePasswordEncryptedAndAppliesTheFilters()
        {
            Run(() =>
            {
                var form = Open();
                InDialog(form, d =>
                {
                    Box(d, "Username").Text = "user";
                    Box(d, "Password").Text = "secret";
                    Box(d, "IntervalDetailMax").Text = "9";
                    Box(d, "FilterUrls").Text = "blocked";
                    Get<ComboBox>(d, "PhoneFormat").SelectedItem = "+62";
                    Get<Button>(d, "btnOK").PerformClick();
                });
                var cfg = form.Session.Cfg;
                Assert.Equal("user", cfg.Username);
                Assert.NotEqual("secret", cfg.Password);
                Assert.Equal(9, cfg.IntervalDetailMax);
                Assert.Equal("+62", cfg.PhoneFormat);
                // The filter already applies to the open browser, without reopening the window.
                Assert.False(Complete(form.Browser.NavigateAndWaitAsync(Page("blocked.html"), 5000)));

                string password = null;
                // Reopening the dialog shows the stored password as the plain "secret" again.
                InDialog(form, d => { password = Box(d, "Password").Text; d.Close(); });
                Assert.Equal("secret", password);
                form.Dispose();
                // A fresh window reading the user name shows the settings were saved to disk.
                Assert.Equal("user", Open().Session.Cfg.Username);
            });
        }

        [Fact]
        public void ResetShowsTheDefaults()
        {
            Run(() =>
            {
                var form = Open();
                string username = null, max = null;
                InDialog(form, d =>
                {
                    Box(d, "Username").Text = "user";
                    Box(d, "IntervalListMax").Text = "9";
                    // Reset refills the boxes from new AppSettings defaults, with an empty user
                    // name; the values are read before closing.
                    Get<Button>(d, "BtnReset").PerformClick();
                    username = Box(d, "Username").Text;
                    max = Box(d, "IntervalListMax").Text;
                    d.Close();
                });
                Assert.Equal("", username);
                Assert.Equal(new AppSettings().IntervalListMax.ToString(), max);
            });
        }

        [Fact]
        public void ABoxWithNoNumberIsShownAsAnErrorAndTheOldSettingsStay()
        {
            Run(() =>
            {
                var form = Open();
                // Collects Trace output so the "(Form 3)" text written on the bad input can be
                // checked.
                var trace = new StringWriter();
                var listener = new TextWriterTraceListener(trace);
                Trace.Listeners.Add(listener);
                string error = null;
                InDialog(form, d =>
                {
                    Box(d, "Username").Text = "user";
                    Box(d, "IntervalListMin").Text = "abc";
                    // Registered inside the dialog's handler, before OK, so the error box raised
                    // by OK is caught and closed.
                    OnForm(f => f.Text == "Error", f => { error = f.Controls[0].Text; f.Close(); });
                    Get<Button>(d, "btnOK").PerformClick();
                });
                listener.Flush();
                Trace.Listeners.Remove(listener);

                Assert.Contains("(Form 3)", trace.ToString());
                Assert.NotEmpty(error);
                // The typed user name was not stored and the interval minimum keeps its default,
                // so a failed OK changes nothing.
                Assert.Equal("", form.Session.Cfg.Username);
                Assert.Equal(new AppSettings().IntervalListMin, form.Session.Cfg.IntervalListMin);
                Assert.True(form.Visible);
            });
        }
    }
}

namespace Obsalin
{
    partial class FrmVeltaRelSetting
    {
        private void InitializeComponent()
        {
            this.LblLogin = new Sunny.UI.UILabel();
            this.LblUsername = new Sunny.UI.UILabel();
            this.Username = new Sunny.UI.UITextBox();
            this.LblPassword = new Sunny.UI.UILabel();
            this.Password = new Sunny.UI.UITextBox();
            this.LblOptions = new Sunny.UI.UILabel();
            this.IsSaveOnlyHasPhone = new Sunny.UI.UICheckBox();
            this.LblPhoneFormat = new Sunny.UI.UILabel();
            this.PhoneFormat = new Sunny.UI.UIComboBox();
            this.LblFilterPhoneInitial = new Sunny.UI.UILabel();
            this.FilterPhoneInitial = new Sunny.UI.UITextBox();
            this.FilterPhoneInitialInfo = new Sunny.UI.UILabel();
            this.LblInterval = new Sunny.UI.UILabel();
            this.LblIntervalList = new Sunny.UI.UILabel();
            this.IntervalListMin = new Sunny.UI.UITextBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.IntervalListMax = new Sunny.UI.UITextBox();
            this.LblSecond1 = new Sunny.UI.UILabel();
            this.LblIntervalNextPage = new Sunny.UI.UILabel();
            this.IntervalNextPageMin = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.IntervalNextPageMax = new Sunny.UI.UITextBox();
            this.LblSecond2 = new Sunny.UI.UILabel();
            this.LblIntervalDetail = new Sunny.UI.UILabel();
            this.IntervalDetailMin = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.IntervalDetailMax = new Sunny.UI.UITextBox();
            this.LblSecond3 = new Sunny.UI.UILabel();
            this.BtnReset = new Sunny.UI.UISymbolButton();
            this.LblFilterUrls = new Sunny.UI.UILabel();
            this.FilterUrls = new Sunny.UI.UITextBox();
            this.Tab1 = new Sunny.UI.UITabControl();
            this.TabOptions = new System.Windows.Forms.TabPage();
            this.TabFilters = new System.Windows.Forms.TabPage();
            this.SuspendLayout();
            this.LblLogin.Location = new System.Drawing.Point(10, 10);
            this.LblLogin.AutoSize = true;
            this.LblUsername.Location = new System.Drawing.Point(20, 40);
            this.LblUsername.AutoSize = true;
            this.Username.Location = new System.Drawing.Point(150, 37);
            this.Username.Width = 200;
            this.LblPassword.Location = new System.Drawing.Point(20, 70);
            this.LblPassword.AutoSize = true;
            this.Password.Location = new System.Drawing.Point(150, 67);
            this.Password.Width = 200;
            this.LblOptions.Location = new System.Drawing.Point(10, 105);
            this.LblOptions.AutoSize = true;
            this.IsSaveOnlyHasPhone.Location = new System.Drawing.Point(20, 130);
            this.IsSaveOnlyHasPhone.Width = 330;
            this.LblPhoneFormat.Location = new System.Drawing.Point(20, 160);
            this.LblPhoneFormat.AutoSize = true;
            this.LblPhoneFormat.Text = "Phone format";
            this.PhoneFormat.Location = new System.Drawing.Point(150, 157);
            this.PhoneFormat.Width = 200;
            this.LblFilterPhoneInitial.Location = new System.Drawing.Point(20, 190);
            this.LblFilterPhoneInitial.AutoSize = true;
            this.LblFilterPhoneInitial.Text = "Phone initials";
            this.FilterPhoneInitial.Location = new System.Drawing.Point(150, 187);
            this.FilterPhoneInitial.Width = 200;
            this.FilterPhoneInitialInfo.Location = new System.Drawing.Point(150, 215);
            this.FilterPhoneInitialInfo.AutoSize = true;
            this.LblInterval.Location = new System.Drawing.Point(10, 260);
            this.LblInterval.AutoSize = true;
            this.LblIntervalList.Location = new System.Drawing.Point(20, 290);
            this.LblIntervalList.AutoSize = true;
            this.IntervalListMin.Location = new System.Drawing.Point(150, 287);
            this.IntervalListMin.Width = 50;
            this.uiLabel11.Location = new System.Drawing.Point(205, 290);
            this.uiLabel11.AutoSize = true;
            this.uiLabel11.Text = "-";
            this.IntervalListMax.Location = new System.Drawing.Point(220, 287);
            this.IntervalListMax.Width = 50;
            this.LblSecond1.Location = new System.Drawing.Point(280, 290);
            this.LblSecond1.AutoSize = true;
            this.LblIntervalNextPage.Location = new System.Drawing.Point(20, 320);
            this.LblIntervalNextPage.AutoSize = true;
            this.IntervalNextPageMin.Location = new System.Drawing.Point(150, 317);
            this.IntervalNextPageMin.Width = 50;
            this.uiLabel7.Location = new System.Drawing.Point(205, 320);
            this.uiLabel7.AutoSize = true;
            this.uiLabel7.Text = "-";
            this.IntervalNextPageMax.Location = new System.Drawing.Point(220, 317);
            this.IntervalNextPageMax.Width = 50;
            this.LblSecond2.Location = new System.Drawing.Point(280, 320);
            this.LblSecond2.AutoSize = true;
            this.LblIntervalDetail.Location = new System.Drawing.Point(20, 350);
            this.LblIntervalDetail.AutoSize = true;
            this.IntervalDetailMin.Location = new System.Drawing.Point(150, 347);
            this.IntervalDetailMin.Width = 50;
            this.uiLabel1.Location = new System.Drawing.Point(205, 350);
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Text = "-";
            this.IntervalDetailMax.Location = new System.Drawing.Point(220, 347);
            this.IntervalDetailMax.Width = 50;
            this.LblSecond3.Location = new System.Drawing.Point(280, 350);
            this.LblSecond3.AutoSize = true;
            this.BtnReset.Location = new System.Drawing.Point(150, 385);
            this.BtnReset.Width = 150;
            this.LblFilterUrls.Location = new System.Drawing.Point(10, 10);
            this.LblFilterUrls.AutoSize = true;
            this.FilterUrls.Location = new System.Drawing.Point(10, 35);
            this.FilterUrls.Width = 440;
            this.Password.UseSystemPasswordChar = true;
            this.PhoneFormat.Items.AddRange(new object[] { "", "+62", "62", "0" });
            this.FilterUrls.Multiline = true;
            this.FilterUrls.Height = 300;
            this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
            this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.TabOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
                this.LblOptions, this.IsSaveOnlyHasPhone, this.LblPhoneFormat, this.PhoneFormat, this.LblFilterPhoneInitial,
                this.FilterPhoneInitial, this.FilterPhoneInitialInfo, this.LblInterval, this.LblIntervalList, this.IntervalListMin,
                this.uiLabel11, this.IntervalListMax, this.LblSecond1, this.LblIntervalNextPage, this.IntervalNextPageMin,
                this.uiLabel7, this.IntervalNextPageMax, this.LblSecond2, this.LblIntervalDetail, this.IntervalDetailMin,
                this.uiLabel1, this.IntervalDetailMax, this.LblSecond3, this.BtnReset });
            this.TabFilters.Controls.AddRange(new System.Windows.Forms.Control[] { this.LblFilterUrls, this.FilterUrls });
            this.Tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab1.Controls.AddRange(new System.Windows.Forms.Control[] { this.TabOptions, this.TabFilters });
            this.ClientSize = new System.Drawing.Size(480, 480);
            this.Controls.Add(this.Tab1);
            this.Tab1.BringToFront();
            this.Load += new System.EventHandler(this.FrmVeltaRelSetting_Load);
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmIndonetworkCoIdSetting : UIEditForm {
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Tab1 = new UITabControl();
			this.TabOptions = new TabPage();
			this.TabFilters = new TabPage();
			this.LblLogin = new UILabel();
			this.LblUsername = new UILabel();
			this.LblPassword = new UILabel();
			this.LblOptions = new UILabel();
			this.LblInterval = new UILabel();
			this.LblIntervalList = new UILabel();
			this.uiLabel11 = new UILabel();
			this.LblSecond1 = new UILabel();
			this.LblIntervalNextPage = new UILabel();
			this.uiLabel7 = new UILabel();
			this.LblSecond2 = new UILabel();
			this.LblIntervalDetail = new UILabel();
			this.uiLabel1 = new UILabel();
			this.LblSecond3 = new UILabel();
			this.LblPhoneFormat = new UILabel();
			this.LblFilterPhoneInitial = new UILabel();
			this.LblFilterUrls = new UILabel();
			this.Username = new UITextBox();
			this.Password = new UITextBox();
			this.IntervalListMin = new UITextBox();
			this.IntervalListMax = new UITextBox();
			this.IntervalNextPageMin = new UITextBox();
			this.IntervalNextPageMax = new UITextBox();
			this.IntervalDetailMin = new UITextBox();
			this.IntervalDetailMax = new UITextBox();
			this.IsSaveOnlyHasPhone = new UICheckBox();
			this.BtnReset = new UISymbolButton();
			this.PhoneFormat = new UIComboBox();
			this.FilterPhoneInitial = new UITextBox();
			this.FilterPhoneInitialInfo = new UILabel();
			this.FilterUrls = new UITextBox();
			this.Tab1.SuspendLayout();
			this.SuspendLayout();
			this.Tab1.Controls.AddRange(new Control[] { this.TabOptions, this.TabFilters });
			this.Tab1.Name = "Tab1";
			this.Tab1.Size = new Size(460, 364);
			this.TabOptions.Controls.AddRange(new Control[] { this.LblLogin, this.LblUsername, this.LblPassword, this.LblOptions, this.LblInterval, this.LblIntervalList, this.uiLabel11, this.LblSecond1, this.LblIntervalNextPage, this.uiLabel7, this.LblSecond2, this.LblIntervalDetail, this.uiLabel1, this.LblSecond3, this.Username, this.Password, this.IntervalListMin, this.IntervalListMax, this.IntervalNextPageMin, this.IntervalNextPageMax, this.IntervalDetailMin, this.IntervalDetailMax, this.IsSaveOnlyHasPhone, this.BtnReset });
			this.TabOptions.Name = "TabOptions";
			this.TabFilters.Controls.AddRange(new Control[] { this.LblPhoneFormat, this.LblFilterPhoneInitial, this.LblFilterUrls, this.PhoneFormat, this.FilterPhoneInitial, this.FilterPhoneInitialInfo, this.FilterUrls });
			this.TabFilters.Name = "TabFilters";
			this.LblLogin.Location = new Point(20, 15);
			this.LblLogin.Name = "LblLogin";
			this.LblUsername.Location = new Point(20, 45);
			this.LblUsername.Name = "LblUsername";
			this.LblPassword.Location = new Point(20, 75);
			this.LblPassword.Name = "LblPassword";
			this.LblOptions.Location = new Point(20, 110);
			this.LblOptions.Name = "LblOptions";
			this.LblInterval.Location = new Point(20, 170);
			this.LblInterval.Name = "LblInterval";
			this.LblIntervalList.Location = new Point(20, 200);
			this.LblIntervalList.Name = "LblIntervalList";
			this.uiLabel11.AutoSize = true;
			this.uiLabel11.Location = new Point(186, 200);
			this.uiLabel11.Name = "uiLabel11";
			this.uiLabel11.Text = "–";
			this.LblSecond1.Location = new Point(262, 200);
			this.LblSecond1.Name = "LblSecond1";
			this.LblIntervalNextPage.Location = new Point(20, 230);
			this.LblIntervalNextPage.Name = "LblIntervalNextPage";
			this.uiLabel7.AutoSize = true;
			this.uiLabel7.Location = new Point(186, 230);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Text = "–";
			this.LblSecond2.Location = new Point(262, 230);
			this.LblSecond2.Name = "LblSecond2";
			this.LblIntervalDetail.Location = new Point(20, 260);
			this.LblIntervalDetail.Name = "LblIntervalDetail";
			this.uiLabel1.AutoSize = true;
			this.uiLabel1.Location = new Point(186, 260);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Text = "–";
			this.LblSecond3.Location = new Point(262, 260);
			this.LblSecond3.Name = "LblSecond3";
			this.LblPhoneFormat.Location = new Point(20, 15);
			this.LblPhoneFormat.Name = "LblPhoneFormat";
			this.LblPhoneFormat.Text = "Phone format";
			this.LblFilterPhoneInitial.Location = new Point(20, 45);
			this.LblFilterPhoneInitial.Name = "LblFilterPhoneInitial";
			this.LblFilterPhoneInitial.Text = "Phone initial";
			this.LblFilterUrls.AutoSize = true;
			this.LblFilterUrls.Location = new Point(20, 115);
			this.LblFilterUrls.Name = "LblFilterUrls";
			this.Username.Location = new Point(130, 42);
			this.Username.Name = "Username";
			this.Username.Size = new Size(200, 23);
			this.Password.Location = new Point(130, 72);
			this.Password.Name = "Password";
			this.Password.Size = new Size(200, 23);
			this.Password.PasswordChar = '*';
			this.IntervalListMin.Location = new Point(130, 197);
			this.IntervalListMin.Name = "IntervalListMin";
			this.IntervalListMin.Size = new Size(50, 23);
			this.IntervalListMax.Location = new Point(206, 197);
			this.IntervalListMax.Name = "IntervalListMax";
			this.IntervalListMax.Size = new Size(50, 23);
			this.IntervalNextPageMin.Location = new Point(130, 227);
			this.IntervalNextPageMin.Name = "IntervalNextPageMin";
			this.IntervalNextPageMin.Size = new Size(50, 23);
			this.IntervalNextPageMax.Location = new Point(206, 227);
			this.IntervalNextPageMax.Name = "IntervalNextPageMax";
			this.IntervalNextPageMax.Size = new Size(50, 23);
			this.IntervalDetailMin.Location = new Point(130, 257);
			this.IntervalDetailMin.Name = "IntervalDetailMin";
			this.IntervalDetailMin.Size = new Size(50, 23);
			this.IntervalDetailMax.Location = new Point(206, 257);
			this.IntervalDetailMax.Name = "IntervalDetailMax";
			this.IntervalDetailMax.Size = new Size(50, 23);
			this.IsSaveOnlyHasPhone.Location = new Point(20, 135);
			this.IsSaveOnlyHasPhone.Name = "IsSaveOnlyHasPhone";
			this.IsSaveOnlyHasPhone.Size = new Size(320, 24);
			this.IsSaveOnlyHasPhone.CheckedChanged += new EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
			this.BtnReset.Location = new Point(20, 295);
			this.BtnReset.Name = "BtnReset";
			this.BtnReset.Size = new Size(140, 30);
			this.BtnReset.Click += new EventHandler(this.BtnReset_Click);
			this.PhoneFormat.Location = new Point(130, 12);
			this.PhoneFormat.Name = "PhoneFormat";
			this.PhoneFormat.Size = new Size(120, 23);
			this.PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.PhoneFormat.Items.AddRange(new object[] { "08xx", "628xx", "+628xx" });
			this.PhoneFormat.SelectedIndexChanged += new EventHandler(this.PhoneFormat_SelectedIndexChanged);
			this.FilterPhoneInitial.Location = new Point(130, 42);
			this.FilterPhoneInitial.Name = "FilterPhoneInitial";
			this.FilterPhoneInitial.Size = new Size(200, 23);
			this.FilterPhoneInitial.TextChanged += new EventHandler(this.FilterPhoneInitial_TextChanged);
			this.FilterPhoneInitialInfo.Location = new Point(130, 70);
			this.FilterPhoneInitialInfo.Name = "FilterPhoneInitialInfo";
			this.FilterPhoneInitialInfo.Size = new Size(300, 40);
			this.FilterUrls.Location = new Point(20, 140);
			this.FilterUrls.Name = "FilterUrls";
			this.FilterUrls.Size = new Size(410, 150);
			this.FilterUrls.Multiline = true;
			this.FilterUrls.ScrollBars = ScrollBars.Vertical;
			this.ClientSize = new Size(460, 400);
			this.Controls.Add(this.Tab1);
			this.Name = "FrmIndonetworkCoIdSetting";
			this.Load += new EventHandler(this.FrmIndonetworkCoIdSetting_Load);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.Tab1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private UILabel LblSecond2;
		private UITextBox IntervalListMin;
		private UILabel LblIntervalList;
		private UILabel uiLabel11;
		private UITextBox IntervalListMax;
		private UILabel uiLabel7;
		private UITextBox IntervalNextPageMax;
		private UITextBox IntervalNextPageMin;
		private UILabel LblIntervalNextPage;
		private UILabel uiLabel1;
		private UITextBox IntervalDetailMax;
		private UILabel LblSecond3;
		private UITextBox IntervalDetailMin;
		private UILabel LblIntervalDetail;
		private UISymbolButton BtnReset;
		private UILabel LblSecond1;
		private UITabControl Tab1;
		private TabPage TabOptions;
		private TabPage TabFilters;
		private UITextBox FilterUrls;
		private UILabel LblFilterUrls;
		private UITextBox Password;
		private UILabel LblPassword;
		private UITextBox Username;
		private UILabel LblUsername;
		private UILabel LblLogin;
		private UILabel LblInterval;
		private UILabel LblOptions;
		private UITextBox FilterPhoneInitial;
		private UILabel LblFilterPhoneInitial;
		private UIComboBox PhoneFormat;
		private UILabel FilterPhoneInitialInfo;
		private UICheckBox IsSaveOnlyHasPhone;
		private UILabel LblPhoneFormat;
	}

	partial class FrmIndonetworkCoIdSetting
	{
		private AppSession Session;
		private bool SdhInit = false;

		public FrmIndonetworkCoIdSetting(AppSession session)
		{
			InitializeComponent();
			Session = session;
			TabOptions.BackColor = BackColor;
			TabFilters.BackColor = BackColor;
			App.TranslateForms.Add(this);
			TranslateForm();
		}

		private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
			if(SdhInit) SetFilterPhoneInitial();
		}

		private void FrmIndonetworkCoIdSetting_Load(object sender, EventArgs e)
		{
			SetCfg(Session.Cfg);
			SdhInit = true;
			SetFilterPhoneInitial();
		}

		private void BtnReset_Click(object sender, EventArgs e)
		{
			AppSettings cfg = new AppSettings();
			SetCfg(cfg);
		}

		private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
			Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int step = 0;
			try
			{
				Session.Cfg.PhoneFormat = PhoneFormat.Text;
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

				step = 2;
				if(IntervalListMin.Text == "ὒ") IntervalListMin.Text = "罂";
				if(IntervalListMax.Text == "\uF083") IntervalListMax.Text = "～";
				if(IntervalNextPageMin.Text == "沿") IntervalNextPageMin.Text = "뿞";
				if(IntervalNextPageMax.Text == "赵") IntervalNextPageMax.Text = "菟";
				if(IntervalDetailMin.Text == "\uEEB4") IntervalDetailMin.Text = "㞎";
				if(IntervalDetailMax.Text == "ᙉ") IntervalDetailMax.Text = "茁";

				if(StringHelper.Right(FilterUrls.Text, 1) == "靝") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length-1);

				step = 3;
				foreach(var box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(box.Text);
				Session.Cfg.Username = Username.Text;
				Session.Cfg.Password = Password.Text.EncryptRSA("");
				Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
				Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
				Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
				Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
				Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
				Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
				Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
				Session.Cfg.FilterUrls = FilterUrls.Text;
				Session.LastUpdate = DateTime.Now;
			}
			catch(Exception ex) { App.Debug(string.Format("Error at step {0} : {1}", step, ex.Message), "뵭뵊뵂뵋"); DialogResult = DialogResult.None; MessageBox.Show(this, ex.Message, Text); }
		}

		private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
		{
			if(SdhInit) SetFilterPhoneInitial();
		}
		public void SetCfg(AppSettings cfg)
		{
			Username.Text = cfg.Username;
			Password.Text = "";
			FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
			PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

			if(!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("");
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
			CT ct = CT.Current;

			Text = ct.Options;
			TabOptions.Text = ct.Options;
			TabFilters.Text = ct.Filters;
			
			LblLogin.Text = ct.Login;
			LblUsername.Text = ct.Username;
			LblPassword.Text = ct.Password;

			LblOptions.Text = ct.Options;
			IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;

			LblInterval.Text = ct.Interval;
			LblIntervalList.Text = ct.GetList;
			LblIntervalNextPage.Text = ct.NextPage;
			LblIntervalDetail.Text = ct.GetDetail;
			LblSecond1.Text = ct.Seconds;
			LblSecond2.Text = ct.Seconds;
			LblSecond3.Text = ct.Seconds;

			LblFilterUrls.Text = ct.FilterBlockedUrls;

			BtnReset.Text = ct.ResetDefault;
		}

		public void SetFilterPhoneInitial()
		{
			string initial = "";
			try
			{
				FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("碌", "");
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
				if(!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
				{
					string format = PhoneFormat.Text;
					string exceptCode = StringHelper.GetBetween(format, "쫷", "者");
					if(!string.IsNullOrEmpty(FilterPhoneInitial.Text))
					{
						string[] splitKeys = FilterPhoneInitial.Text.Split("ង", StringSplitOptions.None);
						var initialList = new List<string>();
						foreach(string splitKey in splitKeys) initialList.Add(exceptCode + splitKey + "⑪⑪");
						initial = string.Join("ꋹꋵ", initialList);
					}
				}
			}
			catch(Exception ex) { App.Debug(ex.Message, ""); }
			FilterPhoneInitialInfo.Text = initial + "쀢쀬" + CT.Current.PhoneInitial;
		}
	}
}

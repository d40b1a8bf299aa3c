using System;
using System.Collections.Generic;
using System.ComponentModel;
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
			TabOptions.BackColor = base.BackColor;
			TabFilters.BackColor = base.BackColor;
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
			catch(Exception ex) { App.Debug(string.Format("Error at step {0} : {1}", step, ex.Message), "뵭뵊뵂뵋"); }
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
						foreach(string _splitKey in splitKeys) initialList.Add(exceptCode + _splitKey + "⑪⑪");
						initial = string.Join("ꋹꋵ", initialList);
					}
				}
			}
			catch(Exception ex) { App.Debug("" + ex.Message, ""); }
			FilterPhoneInitialInfo.Text = initial + "쀢쀬" + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
		}
	}
}

/*
 * Edits the application settings held in the session. On load, the controls are filled from
 * Session.Cfg, and the OK handler copies them back, converting the interval boxes to integers and
 * storing the password through EncryptRSA. The phone format, phone prefix and save-only-with-phone
 * controls write to Session.Cfg as soon as they change. SdhInit stays false until the first fill
 * finishes, so change events raised by that fill don't rebuild the phone-prefix preview. Login,
 * interval and URL values reach Session.Cfg only on OK.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmYalwaIeSetting : UIEditForm
	{
		/// <summary>
		/// Shared session whose Cfg is read and written directly; LastUpdate is stamped only after
		/// a full save succeeds.
		/// </summary>
		private AppSession Session;
		/// <summary>
		/// False until Load has run SetCfg once, so text and index changes made by that fill skip
		/// SetFilterPhoneInitial.
		/// </summary>
		private bool SdhInit;
		private System.ComponentModel.IContainer components;
		private UITabControl Tab1;
		private TabPage TabOptions;
		private TabPage TabFilters;
		private UITextBox FilterUrls;
		private UILabel LblFilterUrls;
		private UILabel LblSecond1;
		private UITextBox IntervalListMin;
		private UILabel LblIntervalList;
		private UILabel uiLabel11;
		private UITextBox IntervalListMax;
		private UILabel uiLabel7;
		private UITextBox IntervalNextPageMax;
		private UILabel LblSecond2;
		private UITextBox IntervalNextPageMin;
		private UILabel LblIntervalNextPage;
		private UILabel uiLabel1;
		private UITextBox IntervalDetailMax;
		private UILabel LblSecond3;
		private UITextBox IntervalDetailMin;
		private UILabel LblIntervalDetail;
		private UISymbolButton BtnReset;
		private UITextBox Password;
		private UILabel LblPassword;
		private UITextBox Username;
		private UILabel LblUsername;
		private UILabel LblLogin;
		private UILabel LblInterval;
		private UILabel LblOptions;
		private UICheckBox IsSaveOnlyHasPhone;
		private UILabel FilterPhoneInitialInfo;
		private UITextBox FilterPhoneInitial;
		private UILabel LblPhoneFormat;
		private UILabel LblFilterPhoneInitial;
		private UIComboBox PhoneFormat;

		public FrmYalwaIeSetting(AppSession session)
		{
			InitializeComponent();

			Session = session;
			// Tab pages take the form's background colour so they blend with it.
			TabOptions.BackColor = BackColor;
			TabFilters.BackColor = BackColor;

			// Registers the form in App.TranslateForms and applies the current translated texts at
			// once.
			App.TranslateForms.Add(this);
			TranslateForm();
		}

		#region Eveents
		private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs even during the initial fill, so Session.Cfg.PhoneFormat follows whatever
			// SetCfg selects, including no selection.
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
			if (SdhInit) SetFilterPhoneInitial();
		}

		private void FrmYalwaIeSetting_Load(object sender, EventArgs e)
		{
			SetCfg(Session.Cfg);
			// Set after SetCfg and before the explicit preview build, so the preview is built once
			// here rather than from each change event.
			SdhInit = true;
			SetFilterPhoneInitial();
		}


		private void BtnReset_Click(object sender, EventArgs e)
		{
			// Refills the controls from a new AppSettings. SdhInit is already true, so change
			// events from the phone fields update Session.Cfg and the preview, while the other
			// values wait for OK.
			SetCfg(new AppSettings());
		}

		private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
			Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// n records the stage reached, so the log message shows whether normalising or
			// converting failed.
			int n = 0;

			try
			{
				Session.Cfg.PhoneFormat = PhoneFormat.Text;
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

				n = 2;
				// Only an exact "0" becomes "1"; any other text goes on to Convert.ToInt32 below.
				if (IntervalListMin.Text == "0") IntervalListMin.Text = "1";
				if (IntervalListMax.Text == "0") IntervalListMax.Text = "1";
				if (IntervalNextPageMin.Text == "0") IntervalNextPageMin.Text = "1";
				if (IntervalNextPageMax.Text == "0") IntervalNextPageMax.Text = "1";
				if (IntervalDetailMin.Text == "0") IntervalDetailMin.Text = "1";
				if (IntervalDetailMax.Text == "0") IntervalDetailMax.Text = "1";
				// Strips one trailing line break: "a\r\nb\r\n" ends in \r\n, so two characters go,
				// giving "a\r\nb"; a lone trailing "\n" loses one character.
				if (StringHelper.Right(FilterUrls.Text, 1) == "\n") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - (StringHelper.Right(FilterUrls.Text, 2) == "\r\n" ? 2 : 1));

				n = 3;
				Session.Cfg.Username = Username.Text;
				Session.Cfg.Password = Password.Text.EncryptRSA("");
				Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
				// Convert.ToInt32 throws on non-numeric text. The catch then logs stage 3, fields
				// assigned before the failing one keep their new values, and LastUpdate is not
				// set.
				Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
				Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
				Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
				Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
				Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
				Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
				Session.Cfg.FilterUrls = FilterUrls.Text;
				Session.LastUpdate = DateTime.Now;
			}
			catch (Exception oe)
			{
				App.Debug($"[YalwaIe].SetCfg[{n}]:{oe.Message}", "SetYalwaIeCfg");
			}
		}

		private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
		{
			if (SdhInit) SetFilterPhoneInitial();
		}
		#endregion

		#region Methods
		/// <summary>
		/// A stored password is decrypted for display, and an empty one leaves the box blank.
		/// FindStringExact gives -1 when the format is not in the list, which clears the selection.
		/// </summary>
		public void SetCfg(AppSettings cfg)
		{
			Username.Text = cfg.Username;
			Password.Text = "";
			if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("");
			FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
			PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);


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
			CT fmt = BaseConfig<CT>.Current;

			Text = fmt.Options;
			TabOptions.Text = fmt.Options;
			TabFilters.Text = fmt.Filters;
			LblLogin.Text = fmt.Login;
			LblUsername.Text = fmt.Username;
			LblPassword.Text = fmt.Password;
			LblOptions.Text = fmt.Options;
			IsSaveOnlyHasPhone.Text = fmt.IsSaveOnlyHasPhone;
			LblInterval.Text = fmt.Interval;
			LblIntervalList.Text = fmt.GetDetail;
			LblIntervalNextPage.Text = fmt.NextPage;
			LblIntervalDetail.Text = fmt.GetDetail;
			LblSecond1.Text = fmt.Seconds;
			LblSecond2.Text = fmt.Seconds;
			LblSecond3.Text = fmt.Seconds;
			LblFilterUrls.Text = fmt.FilterBlockedUrls;
			BtnReset.Text = fmt.ResetDefault;
		}

		/// <summary>
		/// Removes "|" from the prefix text and saves it to Session.Cfg. It then places each
		/// comma-separated prefix after the part s that GetBetween takes from PhoneFormat.Text,
		/// appends "▌▌", and joins the pieces with "◈◈". For "13,15" the result is
		/// s+"13▌▌◈◈"+s+"15▌▌".
		/// </summary>
		public void SetFilterPhoneInitial()
		{
			string info = "";
			string s;

			try
			{
				FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("|", "");
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
				if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
				{
					s = PhoneFormat.Text.GetBetween("222221222", "▊");
					if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
					{
						string[] arr = FilterPhoneInitial.Text.Split(',');
						List<string> arrs = new List<string>();

						for (int i = 0; i < arr.Length; i++)
						{
							arrs.Add(s + arr[i] + "▌▌");
						}

						info = string.Join("◈◈", arrs);
					}
				}
			}
			catch (Exception oe)
			{
				App.Debug($"[YalwaIe].SetFilterPhoneInitial:{oe.Message}", "YalwaIeException");
			}

			// Reached even after a logged failure, so the label always shows the localised
			// PhoneInitial text, with an empty preview in that case.
			FilterPhoneInitialInfo.Text = info + "∀∀" + BaseConfig<CT>.Current.PhoneInitial;
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	}
}

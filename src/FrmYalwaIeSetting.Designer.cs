using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmYalwaIeSetting : UIEditForm
	{
		private void InitializeComponent()
		{
			Tab1 = new UITabControl { Dock = DockStyle.Fill };
			TabOptions = new TabPage();
			TabFilters = new TabPage();
			LblLogin = new UILabel { Bounds = new Rectangle(10, 10, 300, 23) };
			LblUsername = new UILabel { Bounds = new Rectangle(20, 40, 120, 23) };
			Username = new UITextBox { Bounds = new Rectangle(150, 40, 220, 23) };
			LblPassword = new UILabel { Bounds = new Rectangle(20, 70, 120, 23) };
			Password = new UITextBox { Bounds = new Rectangle(150, 70, 220, 23), UseSystemPasswordChar = true };
			LblOptions = new UILabel { Bounds = new Rectangle(10, 105, 300, 23) };
			IsSaveOnlyHasPhone = new UICheckBox { Bounds = new Rectangle(20, 135, 350, 23) };
			LblPhoneFormat = new UILabel { Bounds = new Rectangle(20, 165, 120, 23), Text = "Phone format" };
			PhoneFormat = new UIComboBox { Bounds = new Rectangle(150, 165, 220, 23), DropDownStyle = ComboBoxStyle.DropDownList };
			PhoneFormat.Items.AddRange(new object[] { "(###) ###-####", "###-###-####", "+# ### ### ####" });
			LblFilterPhoneInitial = new UILabel { Bounds = new Rectangle(20, 195, 120, 23), Text = "Phone initials" };
			FilterPhoneInitial = new UITextBox { Bounds = new Rectangle(150, 195, 220, 23) };
			FilterPhoneInitialInfo = new UILabel { Bounds = new Rectangle(150, 222, 340, 23) };
			LblInterval = new UILabel { Bounds = new Rectangle(10, 255, 300, 23) };
			LblIntervalList = new UILabel { Bounds = new Rectangle(20, 285, 120, 23) };
			IntervalListMin = new UITextBox { Bounds = new Rectangle(150, 285, 50, 23) };
			uiLabel11 = new UILabel { Bounds = new Rectangle(205, 285, 15, 23), Text = "-" };
			IntervalListMax = new UITextBox { Bounds = new Rectangle(225, 285, 50, 23) };
			LblSecond1 = new UILabel { Bounds = new Rectangle(285, 285, 100, 23) };
			LblIntervalNextPage = new UILabel { Bounds = new Rectangle(20, 315, 120, 23) };
			IntervalNextPageMin = new UITextBox { Bounds = new Rectangle(150, 315, 50, 23) };
			uiLabel7 = new UILabel { Bounds = new Rectangle(205, 315, 15, 23), Text = "-" };
			IntervalNextPageMax = new UITextBox { Bounds = new Rectangle(225, 315, 50, 23) };
			LblSecond2 = new UILabel { Bounds = new Rectangle(285, 315, 100, 23) };
			LblIntervalDetail = new UILabel { Bounds = new Rectangle(20, 345, 120, 23) };
			IntervalDetailMin = new UITextBox { Bounds = new Rectangle(150, 345, 50, 23) };
			uiLabel1 = new UILabel { Bounds = new Rectangle(205, 345, 15, 23), Text = "-" };
			IntervalDetailMax = new UITextBox { Bounds = new Rectangle(225, 345, 50, 23) };
			LblSecond3 = new UILabel { Bounds = new Rectangle(285, 345, 100, 23) };
			BtnReset = new UISymbolButton { Bounds = new Rectangle(20, 385, 160, 30) };
			LblFilterUrls = new UILabel { Bounds = new Rectangle(10, 10, 300, 23) };
			FilterUrls = new UITextBox { Bounds = new Rectangle(10, 40, 480, 370), Multiline = true, ScrollBars = ScrollBars.Vertical };

			TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone,
				LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblInterval,
				LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2,
				LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset });
			TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
			Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
			Controls.Add(Tab1);
			Tab1.BringToFront();
			ClientSize = new Size(510, 490);

			Load += FrmYalwaIeSetting_Load;
			PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
			FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
			IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
			BtnReset.Click += BtnReset_Click;
			btnOK.Click += btnOK_Click;
		}
	}
}

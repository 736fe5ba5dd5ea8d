/*
 * Stand-in for the SunnyUI controls library, which no registry here serves: plain Windows Forms
 * controls under its names, with only the members this program uses.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>A dialog whose OK button closes it with DialogResult.OK after its Click handlers ran.</summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public UIEditForm()
        {
            Controls.Add(btnOK);
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }

    /// <summary>One shared T for the whole program.</summary>
    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }
}

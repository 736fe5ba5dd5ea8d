/*
 * Drives the settings dialog against a session that xUnit builds fresh for each test, reading the
 * form's non-public control fields by name through reflection. Open shows the form modelessly, so
 * setting a control runs its handler and the test goes on at once. ShowDialog instead runs the
 * user's steps from the Shown event inside the modal loop and returns how it closed. Together the
 * tests cover loading, storing on each change, reset, saving on OK, bad numbers and translating
 * again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

public class FrmYalwaIeSettingTests
{
    /// <summary>
    /// Password is stored encrypted with the program's own key, so the form is expected to show it
    /// decrypted; the other values differ from the defaults so that loading is visible.
    /// </summary>
    private readonly AppSession session = new AppSession("c", "n", new AppSettings
    {
        Username = "ann", Password = "secret".EncryptRSA(""), PhoneFormat = "###-###-####",
        FilterPhoneInitial = "81", IsSaveOnlyHasPhone = true, IntervalDetailMax = 9, FilterUrls = "a.com"
    });

    /// <summary>
    /// Control names read as text, in the order both the load and reset tests compare.
    /// </summary>
    private static readonly string[] Fields = { "Username", "Password", "PhoneFormat", "FilterPhoneInitial", "IntervalDetailMax", "FilterUrls" };

    /// <summary>
    /// GetField returns null for a missing name, so a renamed control fails here with a
    /// NullReferenceException.
    /// </summary>
    private static T Get<T>(Form form, string name) =>
        (T)typeof(FrmYalwaIeSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private static string Text(Form form, string name) => Get<Control>(form, name).Text;

    private FrmYalwaIeSetting Open()
    {
        var form = new FrmYalwaIeSetting(session);
        form.Show();
        return form;
    }

    /// <summary>Shows the dialog modally, does what a user does once it is up, and returns how it closed.</summary>
    private DialogResult ShowDialog(Action<FrmYalwaIeSetting> user, out FrmYalwaIeSetting form)
    {
        var f = form = new FrmYalwaIeSetting(session);
        f.Shown += (s, e) => user(f);
        return f.ShowDialog();
    }

    [Fact]
    public void OpensOnTheSessionsSettingsInTheCurrentLanguage()
    {
        ShowDialog(f => f.Close(), out var form);
        Assert.Equal(2, Get<TabControl>(form, "Tab1").TabPages.Count);
        Assert.Equal(BaseConfig<CT>.Current.Filters, Text(form, "TabFilters"));
        Assert.Equal(BaseConfig<CT>.Current.Username, Text(form, "LblUsername"));
        // "9" is IntervalDetailMax shown as text.
        Assert.Equal(new[] { "ann", "secret", "###-###-####", "81", "9", "a.com" },
            Fields.Select(n => Text(form, n)));
        Assert.Equal(1, Get<ComboBox>(form, "PhoneFormat").SelectedIndex);
        Assert.True(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
        Assert.Equal("81▌▌∀∀" + BaseConfig<CT>.Current.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));
    }

    [Fact]
    public void PhoneInitialsAndFormatAreStoredAndRebuildThePreview()
    {
        var form = Open();
        var info = Get<Label>(form, "FilterPhoneInitialInfo");
        // Stored at once, with the pipe removed, without any OK click.
        Get<TextBox>(form, "FilterPhoneInitial").Text = "8|1,9";
        Assert.Equal("81,9", session.Cfg.FilterPhoneInitial);
        Assert.Equal("81▌▌◈◈9▌▌∀∀" + BaseConfig<CT>.Current.PhoneInitial, info.Text);

        // Clearing the label first shows the format change rebuilds the preview by itself.
        info.Text = "";
        Get<ComboBox>(form, "PhoneFormat").SelectedIndex = 2;
        Assert.Equal("+# ### ### ####", session.Cfg.PhoneFormat);
        Assert.StartsWith("81▌▌", info.Text);
    }

    [Fact]
    public void CheckboxIsStoredAtOnce()
    {
        // Only the CheckedChanged handler can have updated the session here.
        Get<CheckBox>(Open(), "IsSaveOnlyHasPhone").Checked = false;
        Assert.False(session.Cfg.IsSaveOnlyHasPhone);
    }

    [Fact]
    public void ResetShowsTheDefaults()
    {
        var form = Open();
        Get<Button>(form, "BtnReset").PerformClick();
        // IntervalDetailMax shows its default "5" although the session held 9.
        Assert.Equal(new[] { "", "", "(###) ###-####", "", "5", "" }, Fields.Select(n => Text(form, n)));
        Assert.False(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
    }

    [Fact]
    public void OkSavesTheFieldsAndCloses()
    {
        var result = ShowDialog(f =>
        {
            Get<TextBox>(f, "Username").Text = "bob";
            Get<TextBox>(f, "Password").Text = "pw";
            Get<TextBox>(f, "IntervalListMin").Text = "0";
            Get<TextBox>(f, "FilterUrls").Text = "x.com\n";
            Get<Button>(f, "btnOK").PerformClick();
        }, out _);
        Assert.Equal(DialogResult.OK, result);
        // A 0 minimum is expected to be saved as 1 and the trailing newline dropped; LastUpdate
        // turns local time, whereas a new session starts in UTC.
        Assert.Equal(new object[] { "bob", "pw", 1, 9, "x.com", DateTimeKind.Local },
            new object[] { session.Cfg.Username, session.Cfg.Password.DecryptRSA(""), session.Cfg.IntervalListMin,
                session.Cfg.IntervalDetailMax, session.Cfg.FilterUrls, session.LastUpdate.Kind });
    }

    [Fact]
    public void ANonNumberIsReportedAndWhatCameBeforeStaysSaved()
    {
        var form = Open();
        var error = new StringWriter();
        Console.SetError(error);
        Get<TextBox>(form, "Username").Text = "bob";
        Get<TextBox>(form, "FilterUrls").Text = "";
        Get<TextBox>(form, "IntervalListMax").Text = "x";
        Get<TextBox>(form, "IntervalDetailMax").Text = "3";
        Get<Button>(form, "btnOK").PerformClick();
        // The error reaches standard error through App.Debug; only its prefix is checked.
        Assert.StartsWith("[SetYalwaIeCfg] [YalwaIe].SetCfg[3]:", error.ToString());
        // Username, set before the bad value, is saved; IntervalListMax keeps its default 10 and
        // the later IntervalDetailMax keeps 9.
        Assert.Equal("bob", session.Cfg.Username);
        Assert.Equal(10, session.Cfg.IntervalListMax);
        Assert.Equal(9, session.Cfg.IntervalDetailMax);
    }

    [Fact]
    public void RegistersItselfAndTranslatesAgain()
    {
        var form = Open();
        Assert.Contains(form, App.TranslateForms);
        // This changes the one static CT instance, so the new text stays for every later test in
        // the process.
        BaseConfig<CT>.Current.ResetDefault = "Standard";
        form.TranslateForm();
        Assert.Equal("Standard", Text(form, "BtnReset"));
    }
}

// Does the caller's part: shows the settings dialog on a new session and prints what it saved.
using System;
using System.Windows.Forms;
using Obsalin;

static class Program
{
    [STAThread]
    static void Main()
    {
        var session = new AppSession("example", "Example", new AppSettings());
        if (new FrmYalwaIeSetting(session).ShowDialog() != DialogResult.OK) return;
        foreach (var p in typeof(AppSettings).GetProperties()) Console.WriteLine($"{p.Name}: {p.GetValue(session.Cfg)}");
    }
}

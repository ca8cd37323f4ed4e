using System;
using System.Windows.Forms;

namespace WinFormsExample
{
    /// <summary>
    /// Starts the example. With no argument it waits for the user; with --check it shows each
    /// window in turn, reports it on the console, closes it and exits (code 0 when every window
    /// was shown). --screenshots DIR also saves a picture of each window there.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            bool check = Array.IndexOf(args, "--check") >= 0;
            int shotsAt = Array.IndexOf(args, "--screenshots");
            string screenshots = shotsAt >= 0 && shotsAt + 1 < args.Length ? args[shotsAt + 1] : null;

            // Mono delivers some window messages without the data Windows attaches to them; the
            // handlers that read it throw, and the message is then left to mono. Report and go on.
            Application.ThreadException += (sender, e) => Console.Error.WriteLine("window message failed: " + e.Exception.Message);
            Application.EnableVisualStyles();

            var main = new MainForm();
            if (check || screenshots != null)
            {
                var script = new CheckScript(main, screenshots);
                main.Shown += (sender, e) => script.Start();
                Application.Run(main);
                return script.Succeeded ? 0 : 1;
            }
            Application.Run(main);
            return 0;
        }
    }
}

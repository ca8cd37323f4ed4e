using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WinForms.Tests
{
    /// <summary>
    /// Test helper: while a modal loop runs, hands each newly shown window to a handler once, and
    /// closes plain notices (the licence notice) after noting their captions for the process.
    /// Mono sends WM_WINDOWPOSCHANGED without the WINDOWPOS that Windows attaches; the form's
    /// handler then throws and mono would open its error dialog, so such errors are noted instead.
    /// </summary>
    internal sealed class FormsWatcher : IDisposable
    {
        private static readonly List<string> noticeCaptions = new List<string>();
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Action<Form> handler;

        public FormsWatcher(Action<Form> handler)
        {
            this.handler = handler;
            Application.ThreadException += OnThreadException;
            timer.Tick += OnTick;
            timer.Start();
        }

        /// <summary>
        /// The captions of the notices closed so far in this process.
        /// </summary>
        public static IList<string> NoticeCaptions
        {
            get { lock (noticeCaptions) return noticeCaptions.ToList(); }
        }

        private void OnTick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !seen.Add(form))
                {
                    continue;
                }
                if (form.GetType().Namespace.StartsWith("Syncfusion"))
                {
                    handler(form);
                }
                else if (form.Modal)
                {
                    lock (noticeCaptions) noticeCaptions.Add(form.Text);
                    form.Close();
                }
                else
                {
                    handler(form);
                }
            }
        }

        private static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Console.Error.WriteLine("window message failed: " + e.Exception.Message);
        }

        public void Dispose()
        {
            Application.ThreadException -= OnThreadException;
            timer.Dispose();
        }
    }
}

using System;
using System.Windows.Forms;

namespace FATask
{
    /// <summary>
    /// Entry point: no argument opens a new task, /Env opens the settings of the reports (FormEnv),
    /// any other argument opens the saved task of that name.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // FormSet writes /CRDate and the like with ToLongDateString, and FATaskCon parses them
            // under ja-JP, so the window runs under ja-JP too.
            System.Threading.Thread.CurrentThread.CurrentCulture =
                new System.Globalization.CultureInfo("ja-JP", false);

            if (args.Length > 0 && args[0] == "/Env")
            {
                Application.Run(new FormEnv());
                return;
            }

            FormSet form = new FormSet();
            if (args.Length > 0)
            {
                form.TaskName = args[0];
            }
            form.TaskToForm();
            Application.Run(form);
        }
    }
}

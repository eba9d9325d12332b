/*
 * Entry class whose constructor sets up WinForms rendering, logs the start, runs the login form
 * and then logs the end.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace frontend
{
    public class dllmain
    {
        // Once, before the first line.
        static dllmain() => CBShared.TraceLog.Register();

        public dllmain()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Trace.WriteLine($"[DLL Start] Assembly:{Assembly.GetExecutingAssembly().GetName().FullName}", "INFO");
            // Run blocks until the login form closes, so the end line is written only after the UI
            // exits.
            Application.Run(new FormLogin());
            Trace.WriteLine("[DLL End  ]", "INFO");
        }
    }
}

using System;
using System.Windows.Forms;

namespace FarmaNecesidades
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Mono's WCF client ends its synchronous calls through the current synchronization
            // context: the Windows Forms one would wait for the UI thread that the call blocks, and
            // the call would time out. The form hands work to the UI thread with Invoke instead.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPrincipal());
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FarmaNecesidades.Tests
{
    /// <summary>
    /// The program reads its settings from the .config beside Application.ExecutablePath, which in
    /// the test host is the host's own. So each test runs its body in this assembly started as a
    /// program, with the program's App.config beside it, in an empty working folder of its own.
    /// </summary>
    static class Proceso
    {
        private static Process servidor;
        private static string url;
        private static IntPtr pantalla;

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(string nombre);

        public static void Ejecutar(Action cuerpo, bool otraVez = true)
        {
            // The display is held open here for the whole run: Xvfb resets once its last client leaves,
            // and a test process that opens it meanwhile fails with "Could not open display".
            if (pantalla == IntPtr.Zero) pantalla = XOpenDisplay(null);
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                "--debug \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FarmaNecesidades.Tests.exe") + "\" " + cuerpo.Method.DeclaringType.FullName + " " + cuerpo.Method.Name);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            // The program is started in a Spanish culture, as the README says.
            psi.EnvironmentVariables["LANG"] = "es_ES.UTF-8";
            using (Process p = Process.Start(psi))
            {
                System.Threading.Tasks.Task<string> salida = p.StandardOutput.ReadToEndAsync();
                System.Threading.Tasks.Task<string> error = p.StandardError.ReadToEndAsync();
                bool fin = p.WaitForExit(120000);
                if (!fin) p.Kill();
                // 255 is Mono's own fatal error (seen: GDI+ failing while the finalizer thread disposes
                // a Windows Forms control), not a failed check: such a run is tried once more.
                if (fin && p.ExitCode == 255 && otraVez)
                {
                    Ejecutar(cuerpo, false);
                    return;
                }
                Assert.True(fin && p.ExitCode == 0, fin ? salida.Result + error.Result : "Sin terminar a los 120 s");
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            int codigo = 1;
            // As Program.Main does.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string dir = Path.Combine(Path.GetTempPath(), "fn-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try
            {
                Type.GetType(args[0]).GetMethod(args[1], BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(null, null);
                codigo = 0;
            }
            catch (TargetInvocationException ex)
            {
                Console.WriteLine(ex.InnerException);
            }
            if (servidor != null && !servidor.HasExited) servidor.Kill();
            // Closed as the program closes its forms; else Mono would dispose them while it exits.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            Environment.Exit(codigo);
        }

        /// <summary>
        /// Starts the service stand-in, once, on a free localhost port over a copy of its data file in
        /// the working folder, and returns its address.
        /// </summary>
        public static string Servidor()
        {
            if (servidor != null) return url;
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "datos.xml"), "datos.xml", true);
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint) l.LocalEndpoint).Port;
            l.Stop();
            url = "http://localhost:" + puerto + "/ServicioFN/";
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                "\"" + Path.Combine(bin, "ServicioFN.exe") + "\" " + url + " \"" + Path.GetFullPath("datos.xml") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            servidor = Process.Start(psi);
            Assert.StartsWith("Servicio escuchando", servidor.StandardOutput.ReadLine());
            return url;
        }

        public static T Campo<T>(object o, string nombre)
        {
            return (T) o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        public static object Llamar(object o, string metodo, params object[] args)
        {
            return o.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds, for at most 20 seconds.
        /// </summary>
        public static void Esperar(Func<bool> condicion)
        {
            DateTime fin = DateTime.Now.AddSeconds(20);
            while (!condicion() && DateTime.Now < fin)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condicion(), "La condición no se cumplió a tiempo");
        }

        /// <summary>
        /// Answers the next modal dialogs (message boxes, dialogs of the program) as a user would,
        /// each with its action in turn, and returns what they showed.
        /// </summary>
        public static Func<string> Responder(params Action<Form>[] acciones)
        {
            System.Collections.Generic.List<string> vistos = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<Form> atendidos = Application.OpenForms.Cast<Form>().ToList();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !atendidos.Contains(x));
                if (f == null) return;
                atendidos.Add(f);
                // Mono's message box draws its text, kept in msgbox_text, instead of a label.
                vistos.Add(f.Text + "|" + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f)
                           + "|" + string.Join("|", Todos(f).Select(c => c.Text)));
                if (vistos.Count == acciones.Length) t.Stop();
                acciones[vistos.Count - 1](f);
            };
            t.Start();
            return () => string.Join("\n", vistos);
        }

        public static Action<Form> Con(DialogResult resultado)
        {
            return f => f.DialogResult = resultado;
        }

        public static System.Collections.Generic.IEnumerable<Control> Todos(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Todos(x)));
        }
    }
}

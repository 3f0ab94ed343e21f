using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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

        public static void Ejecutar(Action cuerpo)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FarmaNecesidades.Tests.exe") + "\" " + cuerpo.Method.DeclaringType.FullName + " " + cuerpo.Method.Name);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                System.Threading.Tasks.Task<string> error = p.StandardError.ReadToEndAsync();
                string salida = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(120000)) p.Kill();
                Assert.True(p.HasExited && p.ExitCode == 0, salida + error.Result);
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            int codigo = 1;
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
            Environment.Exit(codigo);
        }

        /// <summary>
        /// Starts the service stand-in on a free localhost port over a copy of its data file in the
        /// working folder, and returns its address.
        /// </summary>
        public static string Servidor()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "datos.xml"), "datos.xml", true);
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint) l.LocalEndpoint).Port;
            l.Stop();
            string url = "http://localhost:" + puerto + "/ServicioFN/";
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                "\"" + Path.Combine(bin, "ServicioFN.exe") + "\" " + url + " \"" + Path.GetFullPath("datos.xml") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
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
        /// Answers the next modal dialog (a message box, a file dialog) as a user would, once it shows,
        /// with the given result, after letting the caller look at it; returns what it showed.
        /// </summary>
        public static Func<string> Responder(DialogResult resultado, Action<Form> antes = null)
        {
            string visto = null;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            Form[] abiertos = Application.OpenForms.Cast<Form>().ToArray();
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !abiertos.Contains(x));
                if (f == null) return;
                t.Stop();
                // Mono's message box draws its text, kept in msgbox_text, instead of a label.
                visto = f.Text + "|" + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f)
                        + "|" + string.Join("|", Todos(f).Select(c => c.Text));
                antes?.Invoke(f);
                f.DialogResult = resultado;
            };
            t.Start();
            return () => visto;
        }

        public static System.Collections.Generic.IEnumerable<Control> Todos(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Todos(x)));
        }
    }
}

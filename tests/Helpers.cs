using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using _11MenuToggle;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiniToggle.Tests
{
    /// <summary>
    /// Runs test code as the program runs: on an STA thread with the Windows Forms message pump,
    /// against the registry of a user after the first run.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public const string Run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        public const string Advanced = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
        public const string Menu = @"Software\Classes\CLSID\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}";
        public static readonly string Folder = Path.GetDirectoryName(typeof(Config).Assembly.Location);
        public static readonly string LogFile = Path.Combine(Folder, "miniToggle.log");

        /// <summary>
        /// The one UI thread of the tests: Mono's WindowsFormsSynchronizationContext posts every
        /// continuation to the thread that first created one.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var action in work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public static void OnUiThread(Action action)
        {
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    done.Set();
                }
            });
            Assert.True(done.Wait(120000), "the UI thread did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        /// <summary>Opens the main window as Program.Main does and waits for its Shown handler.</summary>
        public static FormPrincipal Open(string language = "en")
        {
            Config.IdiomaAplicacion = language;
            Config.Idioma();
            var form = new FormPrincipal();
            form.Show();
            Assert.True(Pump(() => form.Region != null), "the Shown handler did not run");
            return form;
        }

        public static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        public static object Call(Type type, object owner, string method, params object[] args)
        {
            try
            {
                return type.GetMethod(method, Any).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Raises a control's event the way a user's action does, through its On... method.</summary>
        public static void Raise(object target, string method, EventArgs e)
            => Call(target.GetType(), target, method, e);

        public static void Click(Form form, string control) => Raise(Get<Control>(form, control), "OnClick", EventArgs.Empty);

        public static List<Notificacion> Notices => (List<Notificacion>)typeof(Config).GetProperty("ListaNotificaciones", Any).GetValue(null);

        public static void SetNoticeId(long id) => typeof(Config).GetProperty("IdNotificacion", Any).SetValue(null, id);

        public static string Value(string key, string name) => Registry.CurrentUser.OpenSubKey(key)?.GetValue(name)?.ToString();

        public static string Saved(string name) => Value(@"SOFTWARE\MiniToggle", name);

        public static void Windows(string build, string buildNumber)
        {
            using var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            foreach (var (name, value) in new[] { ("CurrentBuild", build), ("CurrentBuildNumber", buildNumber) })
            {
                if (value == null) key.DeleteValue(name, false);
                else key.SetValue(name, value);
            }
        }

        public static int LogCount(string text)
            => File.Exists(LogFile) ? Regex.Matches(File.ReadAllText(LogFile), Regex.Escape(text)).Count : 0;

        /// <summary>
        /// A user after the first run: the program's settings saved once by the program itself,
        /// Explorer's values unset, Windows 11's build values present, and an update server with
        /// no newer version and no notices. (A failed download would leave its file open under
        /// Mono, and the next test's download of it would fail.)
        /// </summary>
        public static void Fresh()
        {
            // Lets what the last test's window still had running (its checks) end first.
            OnUiThread(() => Pump(() => false, 300));
            foreach (var key in new[] { @"SOFTWARE\MiniToggle", Advanced, @"Software\Classes\CLSID", Run })
            {
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
            Registry.CurrentUser.CreateSubKey(Run).Close();
            Windows("22631", "22631");
            Config.ConfiguracionOcultos = Config.ConfiguracionExtensiones = Config.ConfiguracionVaciarPapelera = false;
            Config.BordesRedondeados = Config.CerrarAplicacion = Config.EjecutarAlInicio = false;
            Config.CantidadNotificacionesMostradas = 0;
            SetNoticeId(0);
            Config.GuardarConfiguracion();
            Server.Serve("110", "");
        }
    }

    /// <summary>
    /// Answers each message box that opens on this thread while it lives, and keeps their texts.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new() { Interval = 50 };
        private readonly HashSet<Form> seen = new();
        public List<string> Texts { get; } = new();

        public Dialogs(DialogResult answer)
        {
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    if (seen.Add(box)) Texts.Add(Ui.Get<string>(box, "msgbox_text"));
                    // Again on each tick: a box that is shown but not yet modal ignores it.
                    box.DialogResult = answer;
                }
            };
            timer.Start();
        }

        public void Dispose() => timer.Dispose();
    }

    /// <summary>Reads what the stand-in libraries print on standard error while an action runs.</summary>
    internal static class StdErr
    {
        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int open(string path, int flags, int mode);
        [DllImport("libc")] private static extern int close(int fd);

        public static string Capture(Action action)
        {
            var file = Path.GetTempFileName();
            int saved = dup(2), fd = open(file, 1, 0);
            dup2(fd, 2);
            close(fd);
            try
            {
                action();
            }
            finally
            {
                dup2(saved, 2);
                close(saved);
            }
            var text = File.ReadAllText(file);
            File.Delete(file);
            return text;
        }
    }

    /// <summary>
    /// The update server stand-in, python3 -m http.server, on a free localhost port, serving a
    /// scratch folder; the program's UrlUpdate setting points at it.
    /// </summary>
    internal static class Server
    {
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "minitoggle-update-" + Guid.NewGuid().ToString("N"));
        private static readonly string Folder = Path.Combine(Root, "mt", "update");
        public static readonly string StandInNotices = File.ReadAllText(Path.Combine(Ui.Folder, "../../../../stubs/update-server/mt/update/mtpush.fenmevel"));

        static Server()
        {
            // Mono's WebClient blocks a pool thread on work for another; with the default two,
            // a start's two downloads wait a second for a third, and can run into the next test.
            ThreadPool.SetMinThreads(8, 8);
            Directory.CreateDirectory(Folder);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {Root}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            AppDomain.CurrentDomain.DomainUnload += (s, e) => server.Kill();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Kill();
            // Waits for the server with a first download and usage ping, which also ready Mono's
            // web stack: that takes a second, and would let one test's check run into the next.
            var url = $"http://127.0.0.1:{port}/mt/update/";
            Assert.True(SpinWait.SpinUntil(() =>
            {
                try
                {
                    using var client = new WebClient();
                    client.DownloadString(url);
                    using var ping = new HttpClient();
                    ping.GetAsync(url).Wait();
                    return true;
                }
                catch (WebException)
                {
                    return false;
                }
            }, 10000), "the update server did not start");
            _11MenuToggle.Properties.Settings.Default["UrlUpdate"] = url;
        }

        /// <summary>Serves these files; a null one is not there, and its request fails.</summary>
        public static void Serve(string version, string notices)
        {
            foreach (var (name, text) in new[] { ("mtversion.fenmevel", version), ("mtpush.fenmevel", notices) })
            {
                var file = Path.Combine(Folder, name);
                if (text == null) File.Delete(file);
                else File.WriteAllText(file, text);
            }
        }
    }
}

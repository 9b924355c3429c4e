/*
 * Drives each feature of the program end to end. Every test starts from the state Ui.Fresh sets up
 * and opens the main window on the shared UI thread. It then acts through control handlers, tray
 * events or reflection, and checks the registry, the controls, the log file and what native calls
 * print on standard error. Actions whose shell or user32 calls are checked are wrapped in
 * StdErr.Capture, so only that action's output is read. Files for the update server are served
 * with Server.Serve before the window opens.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using _11MenuToggle;
using _11MenuToggle.Properties;
using Microsoft.Win32;
using Xunit;

namespace MiniToggle.Tests
{
    /// <summary>One test a job of MiniToggle, through the form's controls and their handlers.</summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this constructor resets the registry, the
        /// static Config values and the served files before every test.
        /// </summary>
        public JobTests() => Ui.Fresh();

        /// <summary>
        /// Tells the Yes and No indicator images apart by size alone, so these checks can only
        /// distinguish Resources.Si from Resources.No while their sizes differ.
        /// </summary>
        private static Size Indicator(Form form, string box) => Ui.Get<PictureBox>(form, box).BackgroundImage.Size;

        [Fact]
        public void Start_opens_collapsed_in_its_language_with_the_tray_menu_and_the_saved_configuration()
        {
            // Saves the recycle bin choice as true, then clears the field in memory, so a ticked
            // box after Open shows the window read the saved value and not the field.
            Config.ConfiguracionVaciarPapelera = true;
            Config.GuardarConfiguracion();
            Config.ConfiguracionVaciarPapelera = false;
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open("en");
                // 325 is the collapsed width; the expand test shows 650 for the expanded one.
                Assert.Equal(325, form.Width);
                Assert.Equal("Show hidden", Ui.Get<Label>(form, "lblMostrarOcultos").Text);
                Assert.Equal("FENMEVEL website", Ui.Get<ToolTip>(form, "toolTipPrincipal").GetToolTip(Ui.Get<PictureBox>(form, "pbHome")));
                // The tray menu holds exactly these two items in this order; the closing test
                // relies on index 0 showing the window and index 1 exiting.
                var menu = Ui.Get<NotifyIcon>(form, "iconoBandeja").ContextMenu.MenuItems.Cast<MenuItem>();
                Assert.Equal(new[] { "Toggle", "Exit" }, menu.Select(item => item.Text));
                Assert.True(Ui.Get<CheckBox>(form, "cbPapelera").Checked);
            });
        }

        [Fact]
        public void Language_switch_chooses_the_texts_and_an_unlisted_language_gives_English()
        {
            Ui.OnUiThread(() =>
            {
                // Each tuple is the language set in Config, the UI culture Idioma must pick and
                // the text it then gives; "xx" checks the fallback to English.
                foreach (var (language, culture, text) in new[] { ("es", "es-ES", "Mostrar ocultos"), ("en", "en-US", "Show hidden"), ("fr", "fr-FR", "Afficher les éléments masqués"), ("xx", "en-US", "Show hidden") })
                {
                    Config.IdiomaAplicacion = language;
                    Config.Idioma();
                    // Reads the culture of the thread that called Idioma, which here is the UI
                    // thread.
                    Assert.Equal(culture, Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.Equal(text, Textos.Programa_MostrarOcultos);
                }
            });
        }

        [Fact]
        public void Second_instance_says_so_in_its_language_and_opens_no_window()
        {
            using ManualResetEventSlim held = new(), release = new();
            // Holds a mutex under the program's name from another thread, as a running first copy
            // would, until release is set. A Mutex is released by the thread that owns it, so this
            // thread takes, holds and releases it.
            var first = new Thread(() =>
            {
                using var running = new Mutex(false, "{8A6A0AC4-B9A1-45ad-A8DF-74A04E6BDE8A}");
                running.WaitOne();
                held.Set();
                release.Wait();
                running.ReleaseMutex();
            });
            first.Start();
            try
            {
                // Main is called only once the mutex is held, so a second instance is what it
                // sees.
                Assert.True(held.Wait(10000), "the first instance's mutex was not taken");
                Ui.OnUiThread(() =>
                {
                    using var dialogs = new Dialogs(DialogResult.OK);
                    // The cast to object passes the string array as Main's single argument instead
                    // of spreading it as the params list; "-LES" gives the Spanish message checked
                    // below.
                    Ui.Call(typeof(Program), null, "Main", (object)new[] { "-LES" });
                    Assert.Equal(new[] { "Ya se está ejecutado Toggle, esta instancia se cerrará." }, dialogs.Texts);
                    // No main window may remain open after Main returns for a second instance.
                    Assert.Empty(Application.OpenForms.OfType<FormPrincipal>());
                });
            }
            finally
            {
                // Set in finally so the holder thread ends even when an assertion fails; Join
                // waits for it to release the mutex before the next test.
                release.Set();
                first.Join();
            }
        }

        [Fact]
        public void Hidden_files_switch_flips_Hidden_the_indicator_and_the_label()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                // Click runs the handler through OnClick; the shell call reports on standard
                // error, which Capture collects for the checks below.
                var shell = StdErr.Capture(() => Ui.Click(form, "pbOcultos"));
                Assert.Contains("SHGetSetSettings bitvector=0x00008001 fShowAllObjects=1 fShowSuperHidden=1 mask=0x40001 set=1", shell);
                Assert.Equal("1", Ui.Value(Ui.Advanced, "Hidden"));
                // After the first click Hidden is 1 and the indicator and label show Yes; the
                // second click reverses all four results.
                Assert.Equal(Resources.Si.Size, Indicator(form, "pbOcultos"));
                Assert.Equal("Yes", Ui.Get<Label>(form, "lblEstadoOcultos").Text);

                shell = StdErr.Capture(() => Ui.Click(form, "pbOcultos"));
                Assert.Contains("SHGetSetSettings bitvector=0x00000002 fShowAllObjects=0 fShowSuperHidden=0", shell);
                Assert.Equal("0", Ui.Value(Ui.Advanced, "Hidden"));
                Assert.Equal(Resources.No.Size, Indicator(form, "pbOcultos"));
                Assert.Equal("No", Ui.Get<Label>(form, "lblEstadoOcultos").Text);
            });
        }

        [Fact]
        public void Extensions_switch_flips_HideFileExt_the_indicator_and_the_label()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                var shell = StdErr.Capture(() => Ui.Click(form, "pbExtension"));
                // The shell gets the new extensions state, also while hidden files stay hidden.
                Assert.Contains("SHGetSetSettings bitvector=0x00000002 fShowAllObjects=0 fShowSuperHidden=0 mask=0x2 set=1", shell);
                // Only the extensions mask is sent, without the one used for hidden files.
                Assert.DoesNotContain("mask=0x40001", shell);
                // HideFileExt is the inverse of the switch: showing extensions writes 0, and the
                // second click writes 1 back.
                Assert.Equal("0", Ui.Value(Ui.Advanced, "HideFileExt"));
                Assert.Equal(Resources.Si.Size, Indicator(form, "pbExtension"));
                Assert.Equal("Yes", Ui.Get<Label>(form, "lblEstadoExtensiones").Text);

                shell = StdErr.Capture(() => Ui.Click(form, "pbExtension"));
                Assert.Contains("SHGetSetSettings bitvector=0x00000000 fShowAllObjects=0 fShowSuperHidden=0 mask=0x2 set=1", shell);
                Assert.Equal("1", Ui.Value(Ui.Advanced, "HideFileExt"));
                Assert.Equal(Resources.No.Size, Indicator(form, "pbExtension"));
                Assert.Equal("No", Ui.Get<Label>(form, "lblEstadoExtensiones").Text);
            });
        }

        [Fact]
        public void Recycle_bin_switch_empties_the_bin_and_its_indicator_goes_back_to_No()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                // The bin is emptied on all drives with no owner window.
                var shell = StdErr.Capture(() => Ui.Click(form, "pbPapelera"));
                Assert.Contains("SHEmptyRecycleBin hwnd=(nil) root=(all drives) flags=1", shell);
                Assert.Equal(Resources.Si.Size, Indicator(form, "pbPapelera"));
                // The indicator shows Yes right after the click and turns back to No later, so
                // messages are pumped until the No size appears, for up to ten seconds.
                Assert.True(Ui.Pump(() => Indicator(form, "pbPapelera") == Resources.No.Size));
            });
        }

        [Fact]
        public void Tray_actions_are_saved_and_read_back_by_the_next_load()
        {
            Ui.OnUiThread(() =>
            {
                using (var form = Ui.Open())
                {
                    // Setting Checked raises the boxes' change handlers; the saved values are read
                    // after the window is disposed, under the names hidden, ext and trash.
                    Ui.Get<CheckBox>(form, "cbOcultos").Checked = true;
                    Ui.Get<CheckBox>(form, "cbPapelera").Checked = true;
                }
                Assert.Equal(new[] { "True", "False", "True" }, new[] { "hidden", "ext", "trash" }.Select(Ui.Saved));

                // Cleared so the second window's ticks can only come from the saved values.
                Config.ConfiguracionOcultos = Config.ConfiguracionVaciarPapelera = false;
                using var next = Ui.Open();
                Assert.Equal(new[] { true, false, true }, new[] { "cbOcultos", "cbExtensiones", "cbPapelera" }.Select(box => Ui.Get<CheckBox>(next, box).Checked));
            });
        }

        [Fact]
        public void Tray_left_click_runs_exactly_the_chosen_actions_and_a_right_click_none()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                Ui.Get<CheckBox>(form, "cbOcultos").Checked = true;
                Ui.Get<CheckBox>(form, "cbPapelera").Checked = true;
                var tray = Ui.Get<NotifyIcon>(form, "iconoBandeja");

                // A right click must run nothing: no shell32 line is printed and Hidden stays
                // unset, since Fresh deleted the Advanced key.
                var right = StdErr.Capture(() => Ui.Raise(tray, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                Assert.DoesNotContain("shell32:", right);
                Assert.Null(Ui.Value(Ui.Advanced, "Hidden"));

                // A left click runs exactly the ticked actions: hidden files on and the bin
                // emptied, while HideFileExt, not chosen, stays unset; the label follows the new
                // state.
                var left = StdErr.Capture(() => Ui.Raise(tray, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal("1", Ui.Value(Ui.Advanced, "Hidden"));
                Assert.Null(Ui.Value(Ui.Advanced, "HideFileExt"));
                Assert.Contains("SHEmptyRecycleBin", left);
                Assert.Equal("Yes", Ui.Get<Label>(form, "lblEstadoOcultos").Text);
            });
        }

        [Fact]
        public void Closing_hides_to_the_tray_whose_menu_shows_the_window_again_and_exits_and_a_shutdown_is_not_held_up()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                var tray = Ui.Get<NotifyIcon>(form, "iconoBandeja");
                var menu = tray.ContextMenu.MenuItems;
                // With CerrarAplicacion false, as Fresh sets it, closing hides the window and
                // keeps it undisposed.
                Ui.Click(form, "pbCerrar");
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);

                // The first menu item shows the window again; the second exits, which writes one
                // more finished line to the log and clears the tray icon.
                menu[0].PerformClick();
                Assert.True(form.Visible);

                var finished = Ui.LogCount("TOGGLE - FINISHED");
                menu[1].PerformClick();
                Assert.True(Ui.Pump(() => !form.Visible));
                Assert.Equal(finished + 1, Ui.LogCount("TOGGLE - FINISHED"));
                Assert.Null(tray.Icon);

                // Logging off or shutting down is not held up by the hide to the tray.
                Config.CerrarAplicacion = false;
                using var ending = Ui.Open();
                // A closing raised for a Windows shutdown must not be cancelled, and its tray icon
                // is cleared as well.
                var shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
                Ui.Raise(ending, "OnFormClosing", shutdown);
                Assert.False(shutdown.Cancel);
                Assert.Null(Ui.Get<NotifyIcon>(ending, "iconoBandeja").Icon);
            });
        }

        [Fact]
        public void Expand_and_collapse_switch_the_width_and_move_the_close_icon()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                // Each click toggles the width between 325 and 650, and the close icon stays 30
                // pixels short of the width: 650 − 30 = 620 and 325 − 30 = 295.
                Ui.Click(form, "pbExpandirContraer");
                Assert.Equal(650, form.Width);
                Assert.Equal(new Point(620, 7), Ui.Get<PictureBox>(form, "pbCerrar").Location);
                Ui.Click(form, "pbExpandirContraer");
                Assert.Equal(325, form.Width);
                Assert.Equal(new Point(295, 7), Ui.Get<PictureBox>(form, "pbCerrar").Location);
            });
        }

        [Fact]
        public void Windows_11_menu_classic_writes_the_key_and_restarts_Explorer_and_modern_deletes_it()
        {
            // Lists the processes named explorer anew on each call.
            static Process[] Explorers() => Process.GetProcessesByName("explorer");
            // Starts an Explorer for the classic menu choice to restart; afterwards it must have
            // exited with exactly one Explorer running.
            using var running = Process.Start(new ProcessStartInfo("explorer.exe") { UseShellExecute = false });
            try
            {
                Ui.OnUiThread(() =>
                {
                    using var form = Ui.Open();
                    Button classic = Ui.Get<Button>(form, "btnMenuClasico"), modern = Ui.Get<Button>(form, "btnMenuNuevo");
                    // Fresh set both build values to 22631 and removed the CLSID key, so only the
                    // classic button starts enabled.
                    Assert.True(classic.Enabled);
                    Assert.False(modern.Enabled);

                    // The restart question is answered Yes, and its text must be the only message
                    // box shown.
                    using var dialogs = new Dialogs(DialogResult.Yes);
                    classic.PerformClick();
                    Assert.Equal(new[] { "Restart Explorer" }, dialogs.Texts);
                    // The running Explorer is ended, and the one started in its place keeps running.
                    Assert.True(Ui.Pump(() => running.HasExited && Explorers().Length == 1), "Explorer was not restarted");
                    // Choosing classic writes the InprocServer32 subkey under the CLSID key;
                    // choosing modern deletes the whole CLSID key, and the buttons swap their
                    // enabled states each time.
                    Assert.NotNull(Registry.CurrentUser.OpenSubKey(Ui.Menu + @"\InprocServer32"));
                    Assert.True(Config.EsMenuClasico());
                    Assert.False(classic.Enabled);
                    Assert.True(modern.Enabled);

                    modern.PerformClick();
                    Assert.Null(Registry.CurrentUser.OpenSubKey(Ui.Menu));
                    Assert.False(Config.EsMenuClasico());
                    Assert.True(classic.Enabled);
                });
            }
            finally
            {
                // Kills every Explorer, including the one started in place of the first, so none
                // outlive the test.
                foreach (var explorer in Explorers()) explorer.Kill();
            }
        }

        [Fact]
        public void Run_at_start_writes_and_removes_the_Run_value_which_the_next_load_reads()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                var box = Ui.Get<CheckBox>(form, "cbEjecutarAlInicio");
                // Ticking writes the Run value as the quoted executable path followed by -X; after
                // the field is cleared, CargarConfiguracion sets it true again from the saved
                // configuration.
                box.Checked = true;
                Assert.Equal($"\"{Application.ExecutablePath}\" -X", Ui.Value(Ui.Run, "MiniToggle"));
                Config.EjecutarAlInicio = false;
                Config.CargarConfiguracion();
                Assert.True(Config.EjecutarAlInicio);

                // Unticking removes the Run value altogether.
                box.Checked = false;
                Assert.Null(Ui.Value(Ui.Run, "MiniToggle"));
            });
        }

        [Fact]
        public void Rounded_corners_are_saved_and_change_the_window_region()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                // Pixel (2, 2) sits in the corner: inside the region with square corners, outside
                // it once rounded corners are chosen, which is saved as "True" under border.
                Assert.True(form.Region.IsVisible(2, 2));
                Ui.Get<CheckBox>(form, "cbBordesRedondeados").Checked = true;
                Assert.Equal("True", Ui.Saved("border"));
                Assert.False(form.Region.IsVisible(2, 2));
            });
        }

        [Fact]
        public void Dragging_the_title_with_the_left_button_asks_Windows_to_move_the_window()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                var title = Ui.Get<PictureBox>(form, "pbTitulo");
                // Only the left button starts a move: a right press makes no user32 call, while a
                // left press releases capture and sends 0xA1 with wParam 2 to the window's own
                // handle.
                var right = StdErr.Capture(() => Ui.Raise(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                Assert.DoesNotContain("user32:", right);
                var left = StdErr.Capture(() => Ui.Raise(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                Assert.Contains("user32: ReleaseCapture", left);
                // The handle is printed in lowercase hexadecimal with a 0x prefix.
                Assert.Contains($"user32: SendMessage hwnd=0x{form.Handle.ToInt64():x} msg=0xA1 wParam=2 lParam=0", left);
            });
        }

        [Fact]
        public void Web_links_go_to_NavegarHacia_which_logs_the_failure_to_open_them()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                // Counts the NavegarHacia log lines first; the five picture boxes and the update
                // link each add exactly one, 5 + 1 = 6.
                var before = Ui.LogCount("=> NavegarHacia - ");
                foreach (var link in new[] { "pbPayPal", "pbInstagram", "pbFENMEVEL", "pbHome", "pbTitulo" })
                {
                    Ui.Click(form, link);
                }
                var update = Ui.Get<LinkLabel>(form, "linkLabelActualizacion");
                // The link's handler is raised through OnLinkClicked with its first link, as a
                // click on its text would.
                Ui.Raise(update, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(update.Links[0]));
                Assert.Equal(before + 6, Ui.LogCount("=> NavegarHacia - "));
            });
        }

        [Fact]
        public void Update_check_shows_the_link_only_for_a_version_above_110_and_removes_the_file()
        {
            // The downloaded version file lands beside the test assembly and must be gone after
            // each check.
            var file = Path.Combine(Ui.Folder, "mtversion.fenmevel");
            Ui.OnUiThread(() =>
            {
                // 111 is above 110, so the link turns visible; with 110 the link is made visible
                // by hand and the check must hide it again.
                Server.Serve("111", "");
                using (var form = Ui.Open())
                {
                    Assert.True(Ui.Pump(() => Ui.Get<LinkLabel>(form, "linkLabelActualizacion").Visible), "111");
                    Assert.False(File.Exists(file));
                }

                Server.Serve("110", "");
                using var old = Ui.Open();
                var link = Ui.Get<LinkLabel>(old, "linkLabelActualizacion");
                link.Visible = true;
                Assert.True(Ui.Pump(() => !link.Visible), "110");
                Assert.False(File.Exists(file));
            });
        }

        [Fact]
        public void Notices_show_once_each_in_the_UI_language_and_not_on_the_next_start()
        {
            // Served before the window opens; this file holds two notices.
            Server.Serve("110", Server.StandInNotices);
            Ui.OnUiThread(() =>
            {
                using var dialogs = new Dialogs(DialogResult.OK);
                using (var form = Ui.Open("es"))
                {
                    // Both notices have been shown once the saved notice Id reaches 2.
                    Assert.True(Ui.Pump(() => Ui.Saved("Id") == "2"));
                }
                Assert.Equal(new[] { "Español: primer aviso del servidor de actualizaciones local.", "Español: segundo aviso del servidor de actualizaciones local." }, dialogs.Texts);

                // Resets only the Id and list in memory; the registry still holds 2, so the next
                // start reloads both notices but shows neither.
                Ui.SetNoticeId(0);
                Ui.Notices.Clear();
                using var next = Ui.Open("es");
                Assert.True(Ui.Pump(() => Ui.Notices.Count == 2));
                Assert.Equal(2, dialogs.Texts.Count);
            });
        }

        [Fact]
        public void Log_goes_beside_the_exe_and_a_log_over_2_MB_is_deleted_at_start()
        {
            // Exactly 2 MB is kept and one byte more is deleted: a kept log grows past its old
            // size, while a deleted one starts again smaller.
            foreach (var (size, kept) in new[] { (2 * 1024 * 1024, true), (2 * 1024 * 1024 + 1, false) })
            {
                File.WriteAllBytes(Ui.LogFile, new byte[size]);
                Config.IdiomaAplicacion = "en";
                Config.Idioma();
                Config.IniciarLog();
                Assert.Equal(kept, new FileInfo(Ui.LogFile).Length > size);
                // Either way the log ends with the start line and a blank line.
                Assert.EndsWith("=> TOGGLE - STARTING TOGGLE V" + Environment.NewLine + Environment.NewLine, File.ReadAllText(Ui.LogFile));
            }
        }
    }
}

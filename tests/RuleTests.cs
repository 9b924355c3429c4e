/*
 * Checks the rules behind the features one at a time, mostly by calling private methods of Config
 * and the main window through reflection. Ui.Fresh resets the registry, the static settings and
 * the served files before each test. Notice filtering, the minimize balloon's count, the reading
 * of saved settings and the Windows 11 build check each use small tables of inputs and expected
 * results.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using _11MenuToggle;
using Microsoft.Win32;
using Xunit;

namespace MiniToggle.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        public RuleTests() => Ui.Fresh();

        /// <summary>
        /// Sets only the English text; the other languages stay unset.
        /// </summary>
        private static Notificacion Notice(int id, long from, long to, string text) => new() { Id = id, Desde = from, Hasta = to, MensajeEn = text };

        [Fact]
        public void Notice_text_falls_back_to_English_for_an_unlisted_language_and_a_missing_text()
        {
            // No French text is set, so "fr" must fall back to English just as "xx" does.
            var notice = new Notificacion { MensajeEn = "English", MensajeEs = "Español" };
            string Text(string language)
            {
                Config.IdiomaAplicacion = language;
                return (string)Ui.Call(typeof(Config), null, "ObtenerMensajeIdioma", notice);
            }
            Assert.Equal("Español", Text("es"));
            Assert.Equal("English", Text("xx"));
            Assert.Equal("English", Text("fr"));
        }

        [Fact]
        public void Notices_show_when_newer_and_today_lies_in_their_window_and_a_textless_one_stops_without_saving()
        {
            // Dates are yyyyMMdd numbers; today + 9 may not be a real date, but it is still
            // greater than today, which is all these windows need.
            var today = long.Parse(DateTime.Now.ToString("yyyyMMdd"));
            Ui.OnUiThread(() =>
            {
                using var dialogs = new Dialogs(DialogResult.OK);
                Config.IdiomaAplicacion = "en";
                Ui.SetNoticeId(5);
                // With 5 as the last shown Id, only notice 8 passes: 5 is not newer, 6 has not
                // begun, 7 has ended, and 8 falls on today at both ends, so 8 is saved.
                Ui.Call(typeof(Config), null, "ProcesarNotificaciones", (object)new[]
                {
                    Notice(5, today, today, "seen already"),
                    Notice(6, today + 1, today + 9, "not begun"),
                    Notice(7, today - 9, today - 1, "ended"),
                    Notice(8, today, today, "today, both ends"),
                });
                Assert.Equal(new[] { "today, both ends" }, dialogs.Texts);
                Assert.Equal("8", Ui.Saved("Id"));

                // Notice 9 has no text, so processing stops there: 10 is not shown and the saved
                // Id stays 8.
                Ui.Call(typeof(Config), null, "ProcesarNotificaciones", (object)new[] { Notice(9, today, today, null), Notice(10, today, today, "after it") });
                Assert.Single(dialogs.Texts);
                Assert.Equal("8", Ui.Saved("Id"));
            });
        }

        [Fact]
        public void A_notice_line_with_fewer_than_13_fields_drops_every_notice()
        {
            // The added line has four *-separated fields, fewer than 13; the test waits for two
            // entries in the list, then expects no box and Id still 0.
            Server.Serve("110", Server.StandInNotices + "3*20250101*20991231*English only\n");
            Ui.OnUiThread(() =>
            {
                using var dialogs = new Dialogs(DialogResult.OK);
                Ui.Notices.Clear();
                // Starts the download; pumping below lets it finish on this thread.
                Config.BuscarPush();
                Assert.True(Ui.Pump(() => Ui.Notices.Count == 2));
                Assert.Empty(dialogs.Texts);
                Assert.Equal("0", Ui.Saved("Id"));
            });
        }

        [Fact]
        public void Minimize_balloon_shows_on_counts_1_2_and_each_tenth_and_1000_drops_back_to_3()
        {
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                var tray = Ui.Get<NotifyIcon>(form, "iconoBandeja");
                // Sets the count before the call and reports whether a balloon text was set.
                bool Shown(int before)
                {
                    Config.CantidadNotificacionesMostradas = before;
                    tray.BalloonTipText = "";
                    Ui.Call(typeof(FormPrincipal), form, "MostrarAvisoMinimizar");
                    return tray.BalloonTipText != "";
                }
                // Starting counts 0, 1 and 9 give the first, second and tenth showing; 2 and 10
                // show nothing.
                Assert.Equal(new[] { true, true, false, true, false }, new[] { 0, 1, 2, 9, 10 }.Select(Shown));
                // From 999 the count reaches 1000, which is saved under cn, while the field drops
                // back to 3.
                Assert.True(Shown(999));
                Assert.Equal(3, Config.CantidadNotificacionesMostradas);
                Assert.Equal("1000", Ui.Saved("cn"));
            });
        }

        [Fact]
        public void Configuration_reads_True_and_False_in_any_case_and_shows_the_licence_until_it_is_saved()
        {
            // Writes the values in mixed case and deletes exe; after GuardarConfiguracion writes
            // the configuration again, the second load shows no licence box.
            using (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MiniToggle"))
            {
                foreach (var (name, value) in new[] { ("hidden", "TRUE"), ("ext", "true"), ("trash", "False"), ("border", "tRuE") })
                {
                    key.SetValue(name, value);
                }
                key.DeleteValue("exe");
            }
            Ui.OnUiThread(() =>
            {
                using var dialogs = new Dialogs(DialogResult.OK);
                Config.IdiomaAplicacion = "en";
                Config.Idioma();
                Config.CargarConfiguracion();
                Assert.Equal(new[] { true, true, false, true }, new[] { Config.ConfiguracionOcultos, Config.ConfiguracionExtensiones, Config.ConfiguracionVaciarPapelera, Config.BordesRedondeados });
                Assert.Equal(new[] { Textos.Licencia }, dialogs.Texts);

                Config.GuardarConfiguracion();
                Config.CargarConfiguracion();
                Assert.Single(dialogs.Texts);
            });
        }

        [Fact]
        public void Windows_11_needs_both_build_values_at_22000_and_elsewhere_both_menu_buttons_are_disabled()
        {
            // Both values must be numbers of at least 22000; either one below it, missing or not
            // numeric gives false.
            foreach (var (build, number, expected) in new[] { ("22000", "22000", true), ("22631", "19045", false), ("19045", "22631", false), (null, "22631", false), ("22631", "abc", false) })
            {
                Ui.Windows(build, number);
                Assert.Equal(expected, Config.EsWindows11());
            }
            // The loop ends with a non-numeric build number, so this window opens on a system not
            // taken as Windows 11 and both menu buttons are disabled.
            Ui.OnUiThread(() =>
            {
                using var form = Ui.Open();
                Assert.False(Ui.Get<Button>(form, "btnMenuClasico").Enabled);
                Assert.False(Ui.Get<Button>(form, "btnMenuNuevo").Enabled);
            });
        }
    }
}

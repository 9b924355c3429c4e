/*
 * Holds the application's shared static settings and the per-user Windows registry switches it
 * toggles: hidden files, file extensions, a menu key under Software\Classes\CLSID, and the startup
 * entry. CargarConfiguracion fills the static properties from HKCU\SOFTWARE\MiniToggle and
 * GuardarConfiguracion writes them back, so every caller shares one copy of this state. Background
 * tasks download a version file and a notification file from UrlUpdate into the application
 * folder. BuscarPush parses the notification file, and ProcesarNotificaciones shows the entries
 * not yet seen and then saves the settings. Idioma picks the UI culture from the same language
 * codes that ObtenerMensajeIdioma uses to choose a notification text.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace _11MenuToggle
{
    internal class Config
    {
        public const string Retrobarra = "\\";
        public const string Vacio = "";
        public const string Espacio = " ";
        public const int Zero = 0;
        public const string SaltoLineaLiteral = "\\n";
        public const string SaltoLinea = "\n";
        private const string Comillas = "\"";
        public const string App = "MiniToggle";
        /// <summary>
        /// Set by CargarConfiguracion from whether the Run key holds a value named App, not from
        /// that value's contents.
        /// </summary>
        public static bool EjecutarAlInicio = false;
        private const string ParametroInicio = "-X";
        private const string IdiomaPorDefecto = "en";
        public const string PayPal = "https://www.paypal.com/donate/?hosted_button_id=YOUR_PAYPAL_BUTTON_ID";
        public const string Instagram = "https://www.instagram.com/example_account/";
        public const string RegistrarUso = "download.php?ver=";
        private const string ArchivoLog = "miniToggle.log";
        public static int CantidadNotificacionesMostradas { get; set; }
        /// <summary>
        /// Highest notification Id already shown; persisted under RegIdNotificacion so a
        /// notification is not shown again after a restart.
        /// </summary>
        private static long IdNotificacion { get; set; }
        private const string Explorer = "explorer.exe";
        /// <summary>
        /// Used as a prefix by plain string concatenation with file names and the usage query, so
        /// the setting must already end with a separator for the URLs to form correctly.
        /// </summary>
        public static string UrlUpdate => Properties.Settings.Default.UrlUpdate;
        private const string HomePage = "https://www.vendor.example/mt/";
        public const string FenmevelHomePage = "https://www.vendor.example/";
        private const string ArchivoVersion = "mtversion.fenmevel";
        private const string ArchivoNotificacion = "mtpush.fenmevel";
        /// <summary>
        /// Directory of the executing assembly, with a trailing backslash, so file names can be
        /// appended directly; downloaded files are written here and deleted after reading.
        /// </summary>
        private static readonly string CarpetaAplicacion = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath) + Retrobarra;
        public static bool Windows11 { get; set; }
        public static bool ConfiguracionOcultos { get; set; }
        public static bool ConfiguracionExtensiones { get; set; }
        public static bool ConfiguracionVaciarPapelera { get; set; }
        public static bool CerrarAplicacion { get; set; }
        public static bool EjecutarMinimizado { get; set; }
        public static bool BordesRedondeados { get; set; }
        /// <summary>
        /// 2 * Megabyte gives 2,097,152 bytes, the log size limit used by IniciarLog.
        /// </summary>
        private const long Megabyte = 1024 * 1024;

        public static string IdiomaAplicacion { get; set; }

        /// <summary>
        /// Refilled on every BuscarPush run: cleared first, then loaded from the downloaded file.
        /// </summary>
        private static List<Notificacion> ListaNotificaciones { get; } = new List<Notificacion>();
        /// <summary>
        /// Stored booleans are compared after ToUpper, so the "True"/"False" that bool.ToString
        /// writes and any other casing of "true" all read back correctly.
        /// </summary>
        private const string Verdadero = "TRUE";
        private const string RamaMenu = @"Software\Classes\CLSID\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}";
        private const string RamaArchivos = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
        private const string ClaveOculto = "Hidden";
        private const string ClaveExtension = "HideFileExt";
        private const string ClaveMenu = @"\InprocServer32";
        private const string RegOcultos = "hidden";
        private const string RegExtensiones = "ext";
        private const string RegPapelera = "trash";
        private const string RegIdNotificacion = "Id";
        private const string RegLicencia = "exe";
        private const string RegBordesRedondos = "border";
        private const string RegCantNotificaciones = "cn";
        private const string RamaConfiguracion = @"SOFTWARE\MiniToggle";
        private const string RamaWindowsVersion = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        private const string ClaveWindowsCb = "CurrentBuild";
        private const string ClaveWindowsCbn = "CurrentBuildNumber";
        private const string RegRamaEjecutarAlInicio = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        private const string ParametrosExplorer = "";
        private const int TiempoMensaje = 6000;
        public const int AnchoForm = 325;
        private const string VersionComercialPrograma = "1.1";
        /// <summary>
        /// Compared with the integer in the downloaded version file; a value of 111 or more means
        /// an update is available.
        /// </summary>
        private const int VersionActualizador = 110;
        /// <summary>
        /// Both build values read in EsWindows11 must be at least this number for the system to
        /// count as Windows 11.
        /// </summary>
        private const int Windows11Build = 22000;

        /// <summary>
        /// An empty IdiomaAplicacion falls back to the thread's current culture; a null one reaches
        /// the switch as null and ends in the default branch. Codes outside the nine listed cases,
        /// such as "ja", give the default "en" UI culture.
        /// </summary>
        public static void Idioma()
        {
            string idioma = IdiomaAplicacion != "" ? IdiomaAplicacion : Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

            switch (idioma)
            {
                case "es":
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(idioma);
                    break;
                case "fr":
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(idioma);
                    break;
                case "de":
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(idioma);
                    break;
                case "it":
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(idioma);
                    break;
                case "pt":
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(idioma);
                    break;
                case "ru":
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(idioma);
                    break;
                case "ko":
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(idioma);
                    break;
                case "nl":
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(idioma);
                    break;
                case "zh":
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(idioma);
                    break;
                default:
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(IdiomaPorDefecto);
                    break;
            }
        }

        internal static void EscribirOcultos(int valor)
        {
            Registro.EscribirCurrentUser(RamaArchivos, ClaveOculto, valor);
        }

        /// <summary>
        /// Runs on a background task and resolves to true only when a version file could be read
        /// and holds a number greater than VersionActualizador. For example, a file containing
        /// "115" gives true and one containing "110" gives false.
        /// </summary>
        public static Task<bool> BuscarActualizaciones()
        {

            return Task.Factory.StartNew(() =>
            {
                // Without a network the download is skipped, but a version file already in the
                // application folder is still read below.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    try
                    {
                        using var w = new WebClient();
                        // SecurityProtocol is a process-wide setting, so it also applies to the
                        // notification download and any later HTTPS connection.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        w.DownloadFile(new Uri(UrlUpdate + ArchivoVersion), CarpetaAplicacion + ArchivoVersion);
                    }
                    catch (Exception e)
                    {
                        Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
                        // A failed download ends the check with false before the usage request is
                        // made.
                        return false;
                    }
                }

                RegistrarEjecucion();// Tarea asogrona

                if (!Archivos.ExisteArchivo(CarpetaAplicacion + ArchivoVersion))
                {
                    return false;
                }

                // The file is read as a single integer, and it is deleted after reading, so a
                // given download is only evaluated once.
                int nuevaVersion = int.Parse(File.ReadAllText(CarpetaAplicacion + ArchivoVersion));
                Log.EscribirError(Textos.Log_BuscandoActualizaciones.ToUpper(), Textos.Programa_Titulo.ToUpper());
                Archivos.EliminarArchivo(CarpetaAplicacion + ArchivoVersion);
                return nuevaVersion > VersionActualizador;
            });
        }

        public static void NavegarHacia(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
            }
        }

        /// <summary>
        /// Follows the same pattern as BuscarActualizaciones, but it only reports whether the
        /// notification file is present and leaves the parsing to BuscarPush.
        /// </summary>
        public static Task<bool> BuscarNotificaciones()
        {
            return Task.Factory.StartNew(() =>
            {
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    try
                    {
                        using var w = new WebClient();
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        w.DownloadFile(new Uri(UrlUpdate + ArchivoNotificacion), CarpetaAplicacion + ArchivoNotificacion);
                    }
                    catch (Exception e)
                    {
                        Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
                        return false;
                    }
                }

                return Archivos.ExisteArchivo(CarpetaAplicacion + ArchivoNotificacion);
            });
        }

        /// <summary>
        /// async void, so callers cannot await it. All failures, including parse errors, are caught
        /// and logged here.
        /// </summary>
        internal static async void BuscarPush()
        {
            try
            {
                if (!await BuscarNotificaciones())
                {
                    return;
                }

                ListaNotificaciones.Clear();

                foreach (var linea in File.ReadAllLines(CarpetaAplicacion + ArchivoNotificacion))
                {
                    // Each line needs at least 13 '*'-separated fields: Id, Desde, Hasta, then the
                    // texts in the order en, es, fr, it, pt, ru, de, ko, nl, zh. A shorter line or
                    // a non-numeric number field throws, which skips the deletion and the display
                    // below.
                    var campos = linea.Split('*');
                    var n = new Notificacion
                    {
                        Id = int.Parse(campos[0]),
                        Desde = long.Parse(campos[1]),
                        Hasta = long.Parse(campos[2]),
                        MensajeEn = campos[3],
                        MensajeEs = campos[4],
                        MensajeFr = campos[5],
                        MensajeIt = campos[6],
                        MensajePt = campos[7],
                        MensajeRu = campos[8],
                        MensajeDe = campos[9],
                        MensajeKo = campos[10],
                        MensajeNl = campos[11],
                        MensajeZh = campos[12]
                    };
                    ListaNotificaciones.Add(n);
                }

                // The file is removed before display, so each download is processed at most once.
                Archivos.EliminarArchivo(CarpetaAplicacion + ArchivoNotificacion);

                if (ListaNotificaciones.Count > 0)
                {
                    ProcesarNotificaciones(ListaNotificaciones);
                }
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
            }
        }

        /// <summary>
        /// Today is written as an eight-digit yyyyMMdd number, so numeric order matches calendar
        /// order and can be compared directly with Desde and Hasta. The list is walked in file
        /// order, and each match raises IdNotificacion.
        /// </summary>
        private static void ProcesarNotificaciones(IEnumerable<Notificacion> lista)
        {
            long hoy = long.Parse(DateTime.Now.ToString("yyyyMMdd"));

            try
            {
                foreach (var n in lista)
                {
                    // Desde and Hasta are inclusive. A later entry is shown only if its Id is
                    // higher than the Id of every entry shown before it in the same pass, so
                    // entries listed with descending Ids are skipped.
                    if (n.Id > IdNotificacion && hoy >= n.Desde && hoy <= n.Hasta)
                    {
                        // Recorded before the message is shown, so the entry counts as seen even
                        // if the message box is dismissed at once.
                        IdNotificacion = n.Id;

                        if (ObtenerMensajeIdioma(n) == null)
                        {
                            // Returning here skips GuardarConfiguracion, so the Id just recorded
                            // stays in memory only and is not persisted.
                            return;
                        }

                        MessageBox.Show(ObtenerMensajeIdioma(n), Textos.Programa_Titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }

                // Saves after the loop so the highest shown Id, together with the other settings,
                // reaches the registry.
                GuardarConfiguracion();
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
            }
        }

        /// <summary>
        /// Booleans are stored as their ToString text and the counters as decimal strings.
        /// CargarConfiguracion parses them back, so the two methods must agree on value names and
        /// formats.
        /// </summary>
        internal static void GuardarConfiguracion()
        {
            try
            {
                Registro.EscribirCurrentUser(RamaConfiguracion, RegIdNotificacion, IdNotificacion.ToString());
                Registro.EscribirCurrentUser(RamaConfiguracion, RegOcultos, ConfiguracionOcultos.ToString());
                Registro.EscribirCurrentUser(RamaConfiguracion, RegExtensiones, ConfiguracionExtensiones.ToString());
                Registro.EscribirCurrentUser(RamaConfiguracion, RegPapelera, ConfiguracionVaciarPapelera.ToString());
                Registro.EscribirCurrentUser(RamaConfiguracion, RegBordesRedondos, BordesRedondeados.ToString());
                // Only the presence of this value is checked on load, so writing it stops the
                // license message in CargarConfiguracion from appearing again.
                Registro.EscribirCurrentUser(RamaConfiguracion, RegLicencia, Zero);
                Registro.EscribirCurrentUser(RamaConfiguracion, RegCantNotificaciones, CantidadNotificacionesMostradas.ToString());

                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name);
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
            }
        }

        /// <summary>
        /// Each setting is overwritten only if its registry value exists, so missing values keep
        /// their current defaults. A parse failure jumps to the catch and skips every read after
        /// it, including Windows 11 detection.
        /// </summary>
        internal static void CargarConfiguracion()
        {
            try
            {
                EjecutarAlInicio = Registro.Leer(RegRamaEjecutarAlInicio, App) != null;

                var w = Registro.LeerCurrentUser(RamaConfiguracion, RegIdNotificacion);
                // Parsed as long; a non-numeric stored value throws here and leaves the later
                // settings unread.
                if (w != null)
                {
                    IdNotificacion = long.Parse(w);
                }

                w = Registro.LeerCurrentUser(RamaConfiguracion, RegOcultos);
                if (w != null)
                {
                    ConfiguracionOcultos = w.ToUpper() == Verdadero;
                }

                w = Registro.LeerCurrentUser(RamaConfiguracion, RegExtensiones);
                if (w != null)
                {
                    ConfiguracionExtensiones = w.ToUpper() == Verdadero;
                }

                w = Registro.LeerCurrentUser(RamaConfiguracion, RegPapelera);
                if (w != null)
                {
                    ConfiguracionVaciarPapelera = w.ToUpper() == Verdadero;
                }

                w = Registro.LeerCurrentUser(RamaConfiguracion, RegBordesRedondos);
                if (w != null)
                {
                    BordesRedondeados = w.ToUpper() == Verdadero;
                }

                w = Registro.LeerCurrentUser(RamaConfiguracion, RegLicencia);
                // An absent value shows the license text; the value is created by the next
                // GuardarConfiguracion.
                if (w == null)
                {
                    MessageBox.Show(Textos.Licencia);
                }

                w = Registro.LeerCurrentUser(RamaConfiguracion, RegCantNotificaciones);
                // A missing value resets the counter to 0 rather than keeping the previous
                // in-memory count.
                CantidadNotificacionesMostradas = w == null ? Zero : int.Parse(w);

                Windows11 = EsWindows11();

            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
            }
        }

        /// <summary>
        /// Reads CurrentBuild and CurrentBuildNumber from HKLM; both must parse and be at least
        /// 22000. For example, "22631" twice gives true, while "19045" gives false. Any read or
        /// parse failure is logged and gives false.
        /// </summary>
        public static bool EsWindows11()
        {
            bool resultado = false;

            try
            {
                resultado = int.Parse(Registro.LeerLocalMachine(RamaWindowsVersion, ClaveWindowsCb)) >= Windows11Build
                            && int.Parse(Registro.LeerLocalMachine(RamaWindowsVersion, ClaveWindowsCbn)) >= Windows11Build;
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
            }

            return resultado;
        }

        /// <summary>
        /// The InprocServer32 subkey is deleted before its parent key. EsMenuClasico checks the
        /// parent key, so it returns false afterward.
        /// </summary>
        public static void Menu11()
        {
            Registro.EliminarCurrentUser(RamaMenu + ClaveMenu);
            Registro.EliminarCurrentUser(RamaMenu);
        }

        public static void MenuClasico()
        {
            // Creates the InprocServer32 subkey with an empty name and empty data, which also
            // creates the parent key that EsMenuClasico checks for.
            Registro.EscribirCurrentUser(RamaMenu + ClaveMenu, Vacio, Vacio);
        }

        public static void ReiniciarExplorer()
        {
            // Explorer is restarted with no arguments through OsShell.
            OsShell.ReiniciarExplorer(Explorer, ParametrosExplorer);
        }

        public static string NombreArchivoLog()
        {
            return ArchivoLog;
        }

        public static void PaginaWeb()
        {
            NavegarHacia(HomePage);
        }

        public static bool EsMenuClasico()
        {
            return Registro.ExisteRamaCurrentUser(RamaMenu);
        }

        public static void EscribirExtension(int valor)
        {
            Registro.EscribirCurrentUser(RamaArchivos, ClaveExtension, valor);
        }

        /// <summary>
        /// HideFileExt equal to "0" means extensions are shown; any other string reads as false.
        /// </summary>
        public static bool SeMuestranExtensiones()
        {
            return Registro.LeerCurrentUser(RamaArchivos, ClaveExtension) == "0";
        }

        /// <summary>
        /// Hidden equal to "1" means hidden files are shown; any other string reads as false.
        /// </summary>
        public static bool SeMuestranOcultos()
        {
            return Registro.LeerCurrentUser(RamaArchivos, ClaveOculto) == "1";
        }

        public static string VersionComercial()
        {
            return VersionComercialPrograma;
        }

        public static int TiempoMensajeInicial()
        {
            return TiempoMensaje;
        }

        /// <summary>
        /// Uses the same language choice as Idioma. Languages without a case, and a null text for
        /// the chosen language, both fall back to MensajeEn. On an exception it returns whatever
        /// was assigned before the failure.
        /// </summary>
        private static string ObtenerMensajeIdioma(Notificacion notificacion)
        {
            string mensaje = null;

            try
            {
                string idioma = IdiomaAplicacion != "" ? IdiomaAplicacion : Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

                switch (idioma)
                {
                    case "es":
                        mensaje = notificacion.MensajeEs;
                        break;
                    case "fr":
                        mensaje = notificacion.MensajeFr;
                        break;
                    case "de":
                        mensaje = notificacion.MensajeDe;
                        break;
                    case "it":
                        mensaje = notificacion.MensajeIt;
                        break;
                    case "pt":
                        mensaje = notificacion.MensajePt;
                        break;
                    case "ru":
                        mensaje = notificacion.MensajeRu;
                        break;
                    case "ko":
                        mensaje = notificacion.MensajeKo;
                        break;
                    case "zh":
                        mensaje = notificacion.MensajeZh;
                        break;
                    case "nl":
                        mensaje = notificacion.MensajeNl;
                        break;

                    default:
                        mensaje = notificacion.MensajeEn;
                        break;
                }

                mensaje = mensaje ?? notificacion.MensajeEn;
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
                return mensaje;
            }

            return mensaje;
        }

        /// <summary>
        /// A log over 2 MB is deleted before the start entry is written, so the file starts again
        /// from that entry. A missing log has size 0 and is kept.
        /// </summary>
        public static void IniciarLog()
        {
            if (Archivos.Tamano(Log.ArchivoLog) > 2 * Megabyte)
            {
                Archivos.EliminarArchivo(Log.ArchivoLog);
            }

            Log.EscribirError(Textos.Programa_Titulo.ToUpper(), Textos.Log_Inicio.ToUpper());
        }

        public static void IniciarConWindows(bool valor)
        {
            if (valor)
            {
                using (var key = Registry.CurrentUser.OpenSubKey(RegRamaEjecutarAlInicio, true))
                {
                    // The path is quoted so that spaces in it survive the command line, and the -X
                    // startup argument is appended after it. If the Run key cannot be opened,
                    // nothing is written.
                    key?.SetValue(App, Comillas + Application.ExecutablePath + Comillas + Espacio + ParametroInicio);
                }
            }
            else
            {
                using (var key = Registry.CurrentUser.OpenSubKey(RegRamaEjecutarAlInicio, true))
                {
                    // The false argument makes a missing value a no-op instead of an exception.
                    key?.DeleteValue(App, false);
                }
            }
        }

        public static void ReproducirSonido()
        {
            try
            {
                var sp = new SoundPlayer(_11MenuToggle.Properties.Resources.drag);
                // SoundPlayer.Play plays on another thread and returns immediately; load or
                // playback errors raised here are logged.
                sp.Play();
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
            }
        }

        /// <summary>
        /// Sends a GET request to UrlUpdate with the commercial version appended as the query
        /// value. A non-success status throws from EnsureSuccessStatusCode and, like network
        /// errors, is written to the console, not to the log.
        /// </summary>
        public static async Task RegistrarEjecucion()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    (await client.GetAsync(UrlUpdate + RegistrarUso + VersionComercialPrograma)).EnsureSuccessStatusCode();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }
}

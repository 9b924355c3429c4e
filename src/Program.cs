/*
 * Runs the main form only in the process that acquires a named mutex; a later launch shows a
 * message box and exits. Both branches parse the same arguments and then call Config.Idioma(), so
 * the parsed language is set before any text is shown.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace _11MenuToggle
{
    internal static class Program
    {
        /// <summary>
        /// The constructor asks for initial ownership, which only the first process gets; the mutex
        /// is held in a static field for the life of the process.
        /// </summary>
        private static readonly Mutex Mutex = new(true, "{8A6A0AC4-B9A1-45ad-A8DF-74A04E6BDE8A}");

        private const string ParametroInicioMinimizado = "-X";
        private const string ParametroIdioma = "-L";

        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Config.EjecutarMinimizado = false;
            Config.IdiomaAplicacion = "";

            // A zero timeout returns at once. The owning thread succeeds, while another process
            // holding the mutex makes this false.
            if (Mutex.WaitOne(TimeSpan.Zero, true))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                if (args.Length != 0)
                {
                    foreach (var parametro in args)
                    {
                        // Arguments are matched case-insensitively. For a four-character argument
                        // starting with "-L", the last two characters become the language, so
                        // "-lES" gives "es"; longer or shorter arguments are ignored.
                        if (parametro.ToUpper() == ParametroInicioMinimizado) Config.EjecutarMinimizado = true;
                        // ReSharper disable once StringLiteralTypo
                        if (parametro.Length == 4 && parametro.ToUpper().Substring(0, 2) == ParametroIdioma) Config.IdiomaAplicacion = parametro.Substring(2, 2).ToLower();
                    }
                }

                Config.Idioma();
                Application.Run(new FormPrincipal());
            }
            else
            {
                if (args.Length != 0)
                {
                    foreach (var parametro in args)
                    {
                        if (parametro.ToUpper() == ParametroInicioMinimizado) Config.EjecutarMinimizado = true;
                        // ReSharper disable once StringLiteralTypo
                        if (parametro.Length == 4 && parametro.ToUpper().Substring(0, 2) == ParametroIdioma) Config.IdiomaAplicacion = parametro.Substring(2, 2).ToLower();
                    }
                }

                Config.Idioma();
                MessageBox.Show(Textos.Programa_ExisteInstancia, Textos.Programa_Titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}

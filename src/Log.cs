/*
 * Appends timestamped error lines to a log file in the directory of the running assembly, with a
 * blank line after each entry. If writing fails, the exception is printed to the console and not
 * thrown.
 */
using System;
using System.IO;
using System.Reflection;

// ReSharper disable All

namespace _11MenuToggle
{
    internal static class Log
    {
        /// <summary>
        /// Computed once, when the type is first used, from the assembly's location and the name
        /// given by Config.
        /// </summary>
        internal static readonly string ArchivoLog = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath) + "\\" + Config.NombreArchivoLog();

        public static void EscribirError(string cadena, string error = null)
        {
            try
            {
                using var w = File.AppendText(ArchivoLog);
                // A null error adds an empty string, so the " - " separator is dropped and only
                // "time => cadena" is written.
                EscribirLog(DateTime.Now + " => " + cadena + (error != null ? " - " : null) + error, w);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private static void EscribirLog(string mensaje, TextWriter w)
        {
            w.WriteLine(mensaje);
            w.WriteLine(); //línea en blanco !!!
        }
    }
}

/*
 * Wraps file existence checks, deletion and size lookups so that exceptions are written to the log
 * through Log.EscribirError, with the method name, and are not rethrown. Failed checks read as
 * false and failed sizes as 0, so callers can use the results directly.
 */
using System;
using System.IO;
using System.Reflection;

namespace _11MenuToggle
{
    internal class Archivos
    {
        public static bool ExisteArchivo(string archivo)
        {
            try
            {
                return File.Exists(archivo);
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
                return false;
            }
        }

        public static void EliminarArchivo(string archivo)
        {
            try
            {
                File.Delete(archivo);
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
            }
        }

        /// <summary>
        /// A missing file gives 0 without opening it, so callers comparing against a size limit
        /// treat a missing file as small.
        /// </summary>
        public static long Tamano(string archivo)
        {
            try
            {
                return ExisteArchivo(archivo) ? new FileInfo(archivo).Length : 0;
            }
            catch (Exception e)
            {
                Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, e.ToString());
                return 0;
            }
        }
    }
}

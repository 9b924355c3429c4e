using System;

// ReSharper disable All

namespace _11MenuToggle
{
    /// <summary>
    /// Funciones de registro de Windows.
    /// </summary>
    public static class Registro
    {
        /// <summary>
        /// Escribe en HKEY_CURRENT_USER.
        /// </summary>
        /// <param name="rama">Dirección de la rama.</param>
        /// <param name="clave">Clave de registro.</param>
        /// <param name="valor">Valor de clave de registro.</param>
        public static void EscribirCurrentUser(string rama, string clave, string valor)
        {
            // Every method in this class logs failures and never lets an exception reach the
            // caller.
            try
            {
                // CreateSubKey opens the branch or creates it when missing, so writing needs no
                // prior existence check.
                var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(rama);
                // A string argument is stored as REG_SZ.
                key?.SetValue(clave, valor);
                key?.Close();
            }
            catch (Exception ex)
            {
                Log.EscribirError(System.Reflection.MethodBase.GetCurrentMethod()?.Name, ex.ToString());
            }
        }

        /// <summary>
        /// Escribe en HKEY_CURRENT_USER.
        /// </summary>
        /// <param name="rama">Dirección de la rama.</param>
        /// <param name="clave">Clave de registro.</param>
        /// <param name="valor">Valor de clave de registro.</param>
        public static void EscribirCurrentUser(string rama, string clave, int valor)
        {
            try
            {
                var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(rama);
                // An int argument is stored as REG_DWORD, not as text.
                key?.SetValue(clave, valor);
                key?.Close();
            }
            catch (Exception ex)
            {
                Log.EscribirError(System.Reflection.MethodBase.GetCurrentMethod()?.Name, ex.ToString());
            }
        }

        /// <summary>
        /// Lee de HKEY_CURRENT_USER.
        /// </summary>
        /// <param name="rama">Dirección de la rama.</param>
        /// <param name="clave">Clave de registro.</param>
        /// <returns>Valor de la clave de registro.</returns>
        public static string LeerCurrentUser(string rama, string clave)
        {
            // Returns null when the branch or value is missing or the read fails. Callers must
            // handle null.
            string data = null;

            try
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                var info = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(rama);
                if (info != null)
                {
                    // Any stored type is turned into text by ToString, so a DWORD comes back as
                    // decimal digits.
                    if (info.GetValue(clave) != null) data = info.GetValue(clave).ToString();
                    info.Close();
                }
            }
            catch (Exception ex)
            {
                Log.EscribirError(System.Reflection.MethodBase.GetCurrentMethod()?.Name, ex.ToString());
            }

            return data;
        }

        /// <summary>
        /// Elimina una clave de registro en HKEY_CURRENT_USER.
        /// </summary>
        /// <param name="rama">Dirección de la rama.</param>
        public static void EliminarCurrentUser(string rama)
        {
            try
            {
                // DeleteSubKey throws when the key has subkeys or does not exist. Both cases are
                // only logged.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(rama);
            }
            catch (Exception ex)
            {
                Log.EscribirError(System.Reflection.MethodBase.GetCurrentMethod()?.Name, ex.ToString());
            }
        }

        /// <summary>
        /// Miro si existe una rama en el registro.
        /// </summary>
        /// <param name="rama">Dirección de la rama.</param>
        /// <returns>True si existe.</returns>
        public static bool ExisteRamaCurrentUser(string rama)
        {
            var existe = false;

            try
            {
                // Opens read-only. An unreadable branch reports false after logging the error.
                var info = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(rama);
                existe = info != null;
                info?.Close();
            }
            catch (Exception ex)
            {
                Log.EscribirError(System.Reflection.MethodBase.GetCurrentMethod()?.Name, ex.ToString());
            }

            return existe;
        }

        /// <summary>
        /// Lee de HKEY_LOCAL_MACHINE.
        /// </summary>
        /// <param name="rama">Dirección de la rama.</param>
        /// <param name="clave">Clave de registro.</param>
        /// <returns>Valor de la clave de registro.</returns>
        public static string LeerLocalMachine(string rama, string clave)
        {
            string data = null;

            try
            {
                // Opens read-only, so this works without administrator rights when read access is
                // granted.
                // ReSharper disable once AssignNullToNotNullAttribute
                var info = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(rama);
                if (info != null)
                {
                    if (info.GetValue(clave) != null) data = info.GetValue(clave).ToString();
                    info.Close();
                }
            }
            catch (Exception ex)
            {
                Log.EscribirError(System.Reflection.MethodBase.GetCurrentMethod()?.Name, ex.ToString());
            }

            return data;
        }

        /// <summary>
        /// Lee de HKEY_CURRENT_USER.
        /// </summary>
        /// <param name="rama">Dirección de la rama.</param>
        /// <param name="clave">Clave de registro.</param>
        /// <returns>Valor de la clave de registro.</returns>
        public static string Leer(string rama, string clave)
        {
            // Same behaviour as LeerCurrentUser: reads HKEY_CURRENT_USER and returns null on any
            // miss.
            string data = null;

            try
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                var info = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(rama);
                if (info != null)
                {
                    if (info.GetValue(clave) != null) data = info.GetValue(clave).ToString();
                    info.Close();
                }
            }
            catch (Exception ex)
            {
                Log.EscribirError(System.Reflection.MethodBase.GetCurrentMethod()?.Name, ex.ToString());
            }

            return data;
        }
    }
}

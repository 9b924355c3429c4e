using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using static _11MenuToggle.Structures;

// ReSharper disable All

namespace _11MenuToggle
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    internal class OsShell
    {
        private const uint SwRestore = 9;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Reiniciar el explorador de Windows.
        /// </summary>
        public static void ReiniciarExplorer(string explorer, string parametros)
        {
            foreach (var p in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    // The name is compared case-insensitively by suffix, so a full path ending in
                    // the given name matches. A process whose MainModule cannot be read throws, is
                    // logged and is skipped.
                    if (p.MainModule == null || !p.MainModule.FileName.ToUpper().EndsWith(explorer.ToUpper())) continue;
                    p.Kill();
                }
                catch (Exception ex)
                {
                    Log.EscribirError(System.Reflection.MethodBase.GetCurrentMethod()?.Name, ex.ToString());
                    continue;
                }

                // Only the first matching process is killed; the loop stops there.
                break;
            }

            System.Diagnostics.Process.Start(explorer, parametros);
        }

        /// <summary>
        /// Si la ventana está minimizada la restaura.
        /// </summary>
        /// <param name="form"></param>
        public static void RestaurarVentana(Form form)
        {
            // Only a minimized window is restored; a normal or maximized one is left as it is.
            if (form.WindowState == FormWindowState.Minimized) ShowWindow(form.Handle, SwRestore);
        }

        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetSetSettings")]
        public static extern void SHGetSetSettings(
            ref Shellstate lpss,
            Ssf dwMask,
            bool bSet);

        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHChangeNotify",
            CharSet = System.Runtime.InteropServices.CharSet.Auto,
            SetLastError = true)]
        public static extern void SHChangeNotify(
            uint wEventId,
            uint uFlags,
            IntPtr dwItem1,
            IntPtr dwItem2
        );

        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHEmptyRecycleBin")]
        private static extern int SHEmptyRecycleBin(
            IntPtr hWnd,
            string pszRootPath,
            uint dwFlags
        );

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hWnd, uint msg);

        /// <summary>
        /// Mostrar ocultos.
        /// </summary>
        /// <param name="valor"></param>
        public static void ToggleOcultos(bool valor)
        {
            // Both setters write into bitvector, starting from zero here. True sets bit 0 and bit 15.
            // False passes 2, which sets bit 1 and leaves bit 0 clear, and passes 0, which leaves
            // bit 15 clear.
            var estado = new Shellstate
            {
                FShowAllObjects = (uint) (valor ? 1 : 2),
                FShowSuperHidden = (uint) (valor ? 1 : 0)
            };

            // The mask limits the write to the two fields set above. Other shell settings are left
            // alone.
            SHGetSetSettings(ref estado, Ssf.SsfShowallobjects | Ssf.SsfShowsuperhidden, true);
            // SHCNE_ASSOCCHANGED with SHCNF_FLUSH makes open shell windows refresh before the call
            // returns.
            SHChangeNotify(0x08000000,
                0x1000, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Vaciar papelera
        /// </summary>
        public static void VaciarPapelera()
        {
            // A null root path empties the bin on every drive. Flag 1 skips the confirmation
            // dialog. The HRESULT is not checked.
            SHEmptyRecycleBin(IntPtr.Zero, null, 1);
        }

        /// <summary>
        /// Mostrar extensiones de extensiones.
        /// </summary>
        /// <param name="valor"></param>
        public static void ToggleExtensiones(bool valor)
        {
            // The mask limits the write to the extensions field; the hidden files settings are
            // left alone.
            var estado = new Shellstate { FShowExtensions = (uint) (valor ? 1 : 0) };
            SHGetSetSettings(ref estado, Ssf.SsfShowextensions, true);
            SHChangeNotify(0x08000000, 0x1000, IntPtr.Zero, IntPtr.Zero);
        }
    }
}

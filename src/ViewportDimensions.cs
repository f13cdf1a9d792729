/*
 * Reads the client-area size of a child window of the current process's main window through user32
 * calls. EnumChildWindows walks the children, keeping the first whose class name matches a
 * viewport pattern, and GetClientRect on that handle gives the size. (0, 0) stands for every
 * failure: no main window, no match, a failed GetClientRect or any exception.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace Elementi
{
    public sealed class ViewportDimensions
    {
        /// <summary>
        /// ULTRA SIGURNA verzija - nikad neće crashati
        /// </summary>
        public static (int Width, int Height) DohvatiViewportDimenzijeSigurno()
        {
            // Exceptions from the process lookup, the interop calls or the checked subtraction all
            // land in the empty catch, so the caller gets (0, 0).
            try
            {
                var process = Process.GetCurrentProcess();
                var mainWindow = process.MainWindowHandle;
                
                if (mainWindow == IntPtr.Zero)
                {
                    return (0, 0);
                }

                // Pronalazi prvi child prozor čija klasa odgovara viewportu
                IntPtr canvasHandle = IntPtr.Zero;
                // The callback returning false stops the enumeration, so canvasHandle keeps the
                // first match in enumeration order.
                EnumChildWindows(mainWindow, (hWnd, lParam) =>
                {
                    var className = new StringBuilder(256);
                    GetClassName(hWnd, className, className.Capacity);
                    var name = className.ToString();
                    
                    // These checks are case-sensitive.
                    if (name.StartsWith("Afx") || 
                        name.Contains("Graphics") ||
                        name.Contains("View"))
                    {
                        canvasHandle = hWnd;
                        return false;
                    }
                    return true;
                }, IntPtr.Zero);

                // Čita stvarne dimenzije client viewporta
                if (canvasHandle != IntPtr.Zero && GetClientRect(canvasHandle, out RECT rect))
                {
                    // GetClientRect reports Left and Top as 0, so width equals Right; checked
                    // turns overflow into an exception, which ends in (0, 0).
                    int width = checked(rect.Right - rect.Left);
                    int height = checked(rect.Bottom - rect.Top);
                    
                    return (width, height);
                }
            }
            catch
            {
                // SVE EXCEPTIONS TIHO IGNORISU - NIKAD NE CRASHA
            }

            // Fallback sa default vrednostima
            return (0, 0);
        }

        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(IntPtr hWndParent, EnumChildProc lpEnumFunc, IntPtr lParam);
        
        [DllImport("user32.dll")]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
        
        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);
        
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        private delegate bool EnumChildProc(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// The field order Left, Top, Right, Bottom matches the layout that GetClientRect fills.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }
}

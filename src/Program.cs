using System;
using System.Windows.Forms;

namespace SeldaNor
{
    static class Program
    {
        /// <summary>
        /// Reads the screen-saver command line: /s runs the clock full screen, /p shows the
        /// preview inside the given window, and /c or no argument tells there are no settings.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string mode = args.Length > 0 ? args[0].ToLowerInvariant() : "/c";
            string handle = args.Length > 1 ? args[1] : null;
            // Windows may write the window handle after a colon, as in /p:1234.
            int colon = mode.IndexOf(':');
            if (colon >= 0)
            {
                handle = mode.Substring(colon + 1);
                mode = mode.Substring(0, colon);
            }

            if (mode == "/s")
            {
                foreach (Screen screen in Screen.AllScreens)
                    new ScreensaverForm(screen.Bounds).Show();
                Application.Run();
            }
            else if (mode == "/p")
                Application.Run(new ScreensaverForm(new IntPtr(long.Parse(handle))));
            else
                MessageBox.Show("This screensaver has no options that you can set.", "SeldaNor");
        }
    }
}

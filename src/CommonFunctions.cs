/*
 * Small helpers shared by the forms: the application folder without a trailing separator, text cut
 * out between two markers of a connection string, and opening a URL in the browser.
 */
using System;

namespace DBControlPanel
{
    public static class CommonFunctions
    {
        public static string ApplicationPath()
        {
            // Trimming the separator lets callers append their own, for example "/app/bin/"
            // becomes "/app/bin".
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Gives the text after the first Start, up to the first End that follows it, or the whole
        /// rest when End is absent; "DATABASE=hm;SERVER=x" with "DATABASE=" and ";" gives "hm".
        /// </summary>
        public static string GetBetween(string Text, string Start, string End)
        {
            string After = GetBetween(Text, Start);
            int EndIndex = After.IndexOf(End);
            return EndIndex < 0 ? After : After.Substring(0, EndIndex);
        }

        public static string GetBetween(string Text, string Start)
        {
            int StartIndex = Text.IndexOf(Start);
            // An absent Start gives "", so the three-argument form then also gives "".
            return StartIndex < 0 ? "" : Text.Substring(StartIndex + Start.Length);
        }

        public static void LaunchBrowser(string URL)
        {
            // Mono cannot shell-execute a URL; on Linux the desktop's xdg-open hands it to the default browser.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                System.Diagnostics.Process.Start("xdg-open", URL);
            }
            else
            {
                System.Diagnostics.Process.Start(URL);
            }
        }
    }
}

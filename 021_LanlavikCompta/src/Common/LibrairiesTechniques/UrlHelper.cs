/*
 * Opens an address with Process.Start. If the start fails with one specific Win32 error code, it
 * runs rundll32 to show the shell's "Open with" dialog for the same address. The two-argument
 * overload adds an anchor as a fragment, then takes the same path.
 */
namespace Lanlavik.Compta.Common.LibrairiesTechniques
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Globalization;

    public static class UrlHelper
    {
        public static void OpenUrl(string adress)
        {
            try
            {
                Process.Start(adress);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Only this error code leads to the fallback. With any other Win32Exception code,
                // the method returns without opening anything.
                if (ex.ErrorCode == -2147467259)
                {
                    ProcessStartInfo info = new ProcessStartInfo(
                        Path.Combine(Environment.SystemDirectory, "rundll32.exe"))
                    {
                        Arguments = string.Format(
                            CultureInfo.InvariantCulture,
                            "shell32.dll, OpenAs_RunDLL {0}", adress)
                    };
                    Process.Start(info);
                }
            }
        }


        public static void OpenUrl(string adress, string anchor)
        {
            if (string.IsNullOrEmpty(anchor))
            {
                OpenUrl(adress);
                return;
            }

            // Example: adress "aide.htm" with anchor "intro" gives "aide.htm#intro". A null or
            // empty anchor skips this step, so no trailing '#' is added.
            OpenUrl(
                string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}#{1}",
                    adress,
                    anchor));
        }
    }
}

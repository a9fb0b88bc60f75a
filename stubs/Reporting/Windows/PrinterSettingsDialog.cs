// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports): its printer choice dialog, which its callers
// reach in the Lanlavik.Windows namespace. It shows the WPF print dialog on the printer and ticket
// (copies...) of the settings, and puts the chosen ones back in the settings when confirmed.
using System.Windows.Controls;
using Lanlavik.Reporting.Rendering;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Choix de l'imprimante et des réglages d'impression d'un rendu.
    /// </summary>
    public static class PrinterSettingsDialog
    {
        /// <summary>
        /// Affiche le choix de l'imprimante sur les réglages donnés ; les met à jour si l'utilisateur confirme.
        /// </summary>
        /// <returns>true si l'utilisateur a confirmé.</returns>
        public static bool ShowDialog(PrinterSettings printerSettings)
        {
            PrintDialog dialog = new PrintDialog();
            if (printerSettings != null)
            {
                if (printerSettings.PrintQueue != null)
                {
                    dialog.PrintQueue = printerSettings.PrintQueue;
                }
                if (printerSettings.PrintTicket != null)
                {
                    dialog.PrintTicket = printerSettings.PrintTicket;
                }
            }

            if (dialog.ShowDialog() != true)
            {
                return false;
            }

            if (printerSettings != null)
            {
                printerSettings.PrintQueue = dialog.PrintQueue;
                printerSettings.PrintTicket = dialog.PrintTicket;
            }
            return true;
        }
    }
}

// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using System.Linq;
using System.Printing;
using System.Printing.Interop;

namespace Lanlavik.Reporting.Rendering
{
    /// <summary>
    /// Imprimante et réglages d'impression d'un rendu.
    /// </summary>
    public class PrinterSettings
    {
        /// <summary>
        /// File d'impression de l'imprimante choisie.
        /// </summary>
        public PrintQueue PrintQueue { get; set; }

        /// <summary>
        /// Réglages d'impression.
        /// </summary>
        public PrintTicket PrintTicket { get; set; }

        /// <summary>
        /// Retourne la file d'impression d'une imprimante par son nom : locale, ou partagée
        /// (« \\serveur\imprimante »).
        /// </summary>
        public static PrintQueue GetPrintQueue(string printerName)
        {
            if (string.IsNullOrEmpty(printerName))
            {
                throw new ArgumentNullException(nameof(printerName));
            }

            if (printerName.StartsWith(@"\\", StringComparison.Ordinal))
            {
                int separator = printerName.IndexOf('\\', 2);
                if (separator > 2)
                {
                    PrintServer server = new PrintServer(printerName.Substring(0, separator));
                    return server.GetPrintQueue(printerName.Substring(separator + 1));
                }
            }

            return new LocalPrintServer().GetPrintQueue(printerName);
        }

        /// <summary>
        /// Convertit les réglages natifs d'une imprimante (structure DEVMODE transmise en chaîne,
        /// un caractère par octet) en ticket d'impression de la file des réglages donnés.
        /// </summary>
        /// <returns>false si la chaîne est vide ou si aucune file n'est choisie.</returns>
        public static bool ConvertAsciiStringDevModeToPrintTicket(string devMode, PrinterSettings printerSettings)
        {
            if (string.IsNullOrEmpty(devMode) || printerSettings == null || printerSettings.PrintQueue == null)
            {
                return false;
            }

            byte[] devModeBytes = devMode.Select(c => (byte)c).ToArray();
            using (PrintTicketConverter converter = new PrintTicketConverter(printerSettings.PrintQueue.FullName, printerSettings.PrintQueue.ClientPrintSchemaVersion))
            {
                printerSettings.PrintTicket = converter.ConvertDevModeToPrintTicket(devModeBytes);
            }
            return printerSettings.PrintTicket != null;
        }
    }
}

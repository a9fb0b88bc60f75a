using System.Collections.Generic;
using System.Drawing.Printing;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Windows.DocumentManagement.Printer
{
    /// <summary>
    /// Module de liste des types d'impression
    /// </summary>
    public class PrinterLookupModule : UIValueLookupModule<PrinterLookupModule, string, LookupParamsEmpty>
    {
        #region Methods

        /// <summary>
        /// Cette méthode permet de lister les imprimantes installées
        /// </summary>
        /// <returns>Liste de noms d'imprimante</returns>
        protected override IEnumerable<string> LoadValues()
        {
            // A list of names is built because InstalledPrinters is a non-generic collection of
            // strings.
            List<string> printerNames = new List<string>();

            // The set of printers is read at load time, so printers installed afterwards appear
            // only when the values are loaded again.
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                printerNames.Add(printerName);
            }

            return printerNames;
        }

        #endregion
    }
}

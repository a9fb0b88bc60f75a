/*
 * Lists, as plain strings for a value lookup, the paper source names of the printer that a new
 * PrinterSettings points to.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes
{
    using System.Collections.Generic;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Lookups;

    public class BacImprimanteLookupModule : UIValueLookupModule<BacImprimanteLookupModule, string, Lanlavik.Windows.Lookups.LookupParamsEmpty>
    {
        protected override IEnumerable<string> LoadValues()
        {
            List<string> Bacs = new List<string>();

            // A new PrinterSettings refers to the system default printer, so the trays listed
            // follow that printer.
            System.Drawing.Printing.PrinterSettings PrintIm = new System.Drawing.Printing.PrinterSettings();

            if (PrintIm != null) 
            {
                foreach (object PaperS in PrintIm.PaperSources)
                {
                    System.Drawing.Printing.PaperSource PaperBac = PaperS as System.Drawing.Printing.PaperSource;
                    Bacs.Add(PaperBac.SourceName);
                }
            }
            // Names keep the order of PaperSources; if there are no sources, an empty list is
            // returned.
            return Bacs;
        }
    }
}

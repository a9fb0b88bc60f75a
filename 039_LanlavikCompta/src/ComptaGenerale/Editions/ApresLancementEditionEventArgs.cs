/*
 * Carries what a launched edition was set up with: printer settings, rendering and export
 * parameters, the report, the rendering type, and whether the output goes to a printer.
 */
using System;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public class ApresLancementEditionEventArgs : System.EventArgs
    {
        public PrinterSettings PrinterSettings { get; set; }
        public ParametresRenduEdition ParametresRenduEdition { get; set; }
        public ParametresExportationEdition ParametresExportationEdition { get; set; }
        /// <summary>
        /// True when the output is sent to the printer held in PrinterSettings rather than
        /// exported.
        /// </summary>
        public bool EstImprimante { get; set; }
        public Etat Etat { get; set; }
        public TypeRenduGraphique TypeDeRendu { get; set; }
    }
}

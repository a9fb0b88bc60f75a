/*
 * Turns the analytic activity table of a transfer container into the lines to integrate. It does
 * this by handing the container, that table's name and the Analytique line type to the shared
 * COFTW helper.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
    /// <summary>
    /// Intégrateur des fichiers d'échanges de type analytique
    /// </summary>
    public class IntegrateurFichierFormatCOFTWAnalytique : IntegrateurFichierFormatCOFTWEchangePrest
    {
        /// <summary>
        /// Constructeur d'IntegrateurFichierFormatCOFTWAnalytique
        /// </summary>
        /// <param name="destination"></param>
        /// <param name="definition"></param>
        public IntegrateurFichierFormatCOFTWAnalytique(FournisseurSupportFichierDonneesEchangePrest destination, DefinitionFormatCOFTWEchangePrest definition) : base(destination, definition)
        {
        }

        /// <summary>
        /// The lines come entirely from the helper; this override only chooses which table and
        /// which line type the helper reads.
        /// </summary>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            // A new EchangeCOFTWAnaActivite is built only to read its NomTable, which is the key
            // of the analytic table in the container.
            var echange = new EchangeCOFTWAnaActivite();

            return InterpreteurFormatCOFTWHelper.CreerListeLigneCOFTW(container, echange.NomTable, TypeLigneCOFTW.Analytique);
        }
    }
}

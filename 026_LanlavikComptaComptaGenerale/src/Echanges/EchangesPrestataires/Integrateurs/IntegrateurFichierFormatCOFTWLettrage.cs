/*
 * Turns the lettering table of a transfer container into the lines to integrate. It passes the
 * container, that table's name and the Lettrage line type to the shared COFTW helper.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
    /// <summary>
    /// Intégrateur des fichiers d'échange de type lettrage
    /// </summary>
    public class IntegrateurFichierFormatCOFTWLettrage : IntegrateurFichierFormatCOFTWEchangePrest
    {
        /// <summary>
        /// Constructeur d'IntegrateurFichierFormatCOFTWLettrage
        /// </summary>
        /// <param name="destination"></param>
        /// <param name="definition"></param>
        public IntegrateurFichierFormatCOFTWLettrage(FournisseurSupportFichierDonneesEchangePrest destination, DefinitionFormatCOFTWEchangePrest definition) : base(destination, definition)
        {
        }

        /// <summary>
        /// Nothing is filtered or reordered here; the result is whatever the helper returns for
        /// that table.
        /// </summary>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            // The EchangeCOFTWLettrage instance only supplies NomTable, the container key of the
            // lettering table.
            var echange = new EchangeCOFTWLettrage();
            return InterpreteurFormatCOFTWHelper.CreerListeLigneCOFTW(container, echange.NomTable, TypeLigneCOFTW.Lettrage);
        }

    }
}

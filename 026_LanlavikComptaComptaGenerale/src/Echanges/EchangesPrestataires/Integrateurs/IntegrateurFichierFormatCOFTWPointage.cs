/*
 * Produces the lines to integrate for pointage exchanges by passing the container, the
 * EchangeCOFTWPointage table name and the Pointage line type to the shared COFTW helper.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
    /// <summary>
    /// Intégrateur des fichiers d'échange de type pointages
    /// </summary>
    public class IntegrateurFichierFormatCOFTWPointage : IntegrateurFichierFormatCOFTWEchangePrest
    {
        /// <summary>
        /// There is no logic of its own here; the destination and definition go straight to the
        /// base integrator.
        /// </summary>
        public IntegrateurFichierFormatCOFTWPointage(FournisseurSupportFichierDonneesEchangePrest destination, DefinitionFormatCOFTWEchangePrest definition) : base(destination, definition)
        {

        }

        /// <summary>
        /// Only the table name and line type differ from the analytic and lettering integrators;
        /// the helper produces the lines.
        /// </summary>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            var echange = new EchangeCOFTWPointage();

            return InterpreteurFormatCOFTWHelper.CreerListeLigneCOFTW(container, echange.NomTable, TypeLigneCOFTW.Pointage);
        }
    }
}

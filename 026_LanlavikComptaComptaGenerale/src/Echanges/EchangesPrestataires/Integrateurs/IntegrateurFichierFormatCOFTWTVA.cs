/*
 * Builds the VAT exchange lines by converting each row of the EchangeCOFTWTVA table into one
 * Tva-typed line. It builds the list itself with CreerLigneCOFTW rather than calling the helper's
 * list method.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
    /// <summary>
    /// Intégrateur des fichiers d'échanges de type TVA
    /// </summary>
    public class IntegrateurFichierFormatCOFTWTVA : IntegrateurFichierFormatCOFTWEchangePrest
    {
        /// <summary>
        /// Constructeur d'IntegrateurFichierFormatCOFTWTVA
        /// </summary>
        /// <param name="destination"></param>
        /// <param name="definition"></param>
        public IntegrateurFichierFormatCOFTWTVA(FournisseurSupportFichierDonneesEchangePrest destination, DefinitionFormatCOFTWEchangePrest definition) : base(destination, definition)
        {

        }
        /// <summary>
        /// One line is produced per row, in the container's row order, so an empty table gives an
        /// empty list.
        /// </summary>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            List<string> result = new List<string>();
            // The descriptor is used only for NomTable, the key looked up in the container.
            EchangeCOFTWTVA echange = new EchangeCOFTWTVA();

            foreach (var row in container[echange.NomTable])
            {
                result.Add(InterpreteurFormatCOFTWHelper.CreerLigneCOFTW(row,TypeLigneCOFTW.Tva));
            }

            return result;
        }
    }
}

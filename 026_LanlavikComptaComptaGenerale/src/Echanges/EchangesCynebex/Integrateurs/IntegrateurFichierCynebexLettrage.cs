#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Integrateurs
{
    /// <summary>
    /// Intégrateur pour le fichier des Lettrages.
    /// </summary>
    public class IntegrateurFichierCynebexLettrage : IntegrateurFichierEchangeCynebexBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="destination">Fournisseur de support d'un fichier de données des Echanges Cynebex.</param>
        /// <param name="definition">La définition des Echanges Cynebex encrage en cours.</param>
        /// <param name="nomFichier">Nom du fichier dans lequel écrire les données du conteneur.</param>
        public IntegrateurFichierCynebexLettrage(FournisseurSupportFichierDonneesEchangeCynebex destination, DefinitionEchangeCynebex definition, string nomFichier)
                        : base(destination, definition, nomFichier)
        {
        }

        #endregion

        /// <summary>
        /// Donners the liste ligne a integrer.
        /// </summary>
        /// <param name="container">Le conteneur de donnée échanges Cynebex.</param>
        /// <returns></returns>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            var echangeLettrage = new EchangeCynebexLettrage();
            // The shared helper formats every row of the lettering table as a LETTRAGE line. The
            // table name and line type must match for the fields to line up.
            return InterpreteurFormatCynebexHelper.CreerListeLigneCynebexDepuisConteneur(
                container,
                echangeLettrage.NomTable,
                Enumerations.TypeLigneCynebex.Lettrage);
        }
    }
}

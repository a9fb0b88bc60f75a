#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Integrateurs
{
    /// <summary>
    /// Intégrateur pour le fichier des étalons.
    /// </summary>
    public class IntegrateurFichierCynebexEtalon : IntegrateurFichierEchangeCynebexBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="destination">Fournisseur de support d'un fichier de données des Echanges Cynebex.</param>
        /// <param name="definition">La définition des Echanges Cynebex encrage en cours.</param>
        /// <param name="nomFichier">Nom du fichier dans lequel écrire les données du conteneur.</param>
        public IntegrateurFichierCynebexEtalon(FournisseurSupportFichierDonneesEchangeCynebex destination, DefinitionEchangeCynebex definition, string nomFichier)
                        : base(destination, definition, nomFichier)
        {
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Donners the liste ligne a integrer.
        /// </summary>
        /// <param name="container">Le conteneur de donnée échanges Cynebex.</param>
        /// <returns></returns>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            // One ETALON line is written per row, in container order.
            var echangeEtalon = new EchangeCynebexEtalon();
            var listeLigneCsv = new List<string>();
            // An empty or absent table yields an empty list, and appending an empty list leaves
            // the file unchanged.
            foreach (var ligne in container[echangeEtalon.NomTable])
            {
                listeLigneCsv.Add(InterpreteurFormatCynebexHelper.CreerLigneCynebex(ligne, Enumerations.TypeLigneCynebex.Etalon));
            }
            // All lines are built before writing, so a formatting error aborts before any line
            // reaches the file.
            return listeLigneCsv;
        }

        #endregion
    }
}

#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Integrateurs
{
    /// <summary>
    /// Intégrateur pour le fichier des journaux.
    /// </summary>
    public class IntegrateurFichierCynebexJournal : IntegrateurFichierEchangeCynebexBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="destination">Fournisseur de support d'un fichier de données des Echanges Cynebex.</param>
        /// <param name="definition">La définition des Echanges Cynebex encrage en cours.</param>
        /// <param name="nomFichier">Nom du fichier dans lequel écrire les données du conteneur.</param>
        public IntegrateurFichierCynebexJournal(FournisseurSupportFichierDonneesEchangeCynebex destination, DefinitionEchangeCynebex definition, string nomFichier)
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
            // One JOURNAL line is written per row, in container order.
            var echangeJournal = new EchangeCynebexJournal();
            var listeLigneCsv = new List<string>();
            // An empty table yields no lines, and the file only gets created if it is missing.
            foreach (var ligne in container[echangeJournal.NomTable])
            {
                listeLigneCsv.Add(InterpreteurFormatCynebexHelper.CreerLigneCynebex(ligne, Enumerations.TypeLigneCynebex.Journal));
            }
            // The list is materialised so that the single append in the base class writes all
            // lines.
            return listeLigneCsv;
        }

        #endregion
    }
}

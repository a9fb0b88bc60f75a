#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Integrateurs
{
    /// <summary>
    /// Intégrateur pour le fichier des exercices.
    /// </summary>
    public class IntegrateurFichierCynebexExercice : IntegrateurFichierEchangeCynebexBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="destination">Fournisseur de support d'un fichier de données des Echanges Cynebex.</param>
        /// <param name="definition">La définition des Echanges Cynebex encrage en cours.</param>
        /// <param name="nomFichier">Nom du fichier dans lequel écrire les données du conteneur.</param>
        public IntegrateurFichierCynebexExercice(FournisseurSupportFichierDonneesEchangeCynebex destination, DefinitionEchangeCynebex definition, string nomFichier)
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
            // One EXO line is written per fiscal year row, in container order.
            var echangeExercice = new EchangeCynebexExercice();
            var listeLigneCsv = new List<string>();
            // An empty table gives no lines, and the file only gets created if it is missing.
            foreach (var ligne in container[echangeExercice.NomTable])
            {
                listeLigneCsv.Add(InterpreteurFormatCynebexHelper.CreerLigneCynebex(ligne, Enumerations.TypeLigneCynebex.Exercice));
            }
            // All lines are formatted before the single append done by the base class.
            return listeLigneCsv;
        }

        #endregion
    }
}

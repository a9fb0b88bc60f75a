#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Integrateurs
{
    /// <summary>
    /// Intégrateur pour le fichier des Activités Analytiques
    /// </summary>
    public class IntegrateurFichierCynebexAnalytique : IntegrateurFichierEchangeCynebexBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="destination">Fournisseur de support d'un fichier de données des Echanges Cynebex.</param>
        /// <param name="definition">La définition des Echanges Cynebex encrage en cours.</param>
        /// <param name="nomFichier">Nom du fichier dans lequel écrire les données du conteneur.</param>
        public IntegrateurFichierCynebexAnalytique(FournisseurSupportFichierDonneesEchangeCynebex destination, DefinitionEchangeCynebex definition, string nomFichier)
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
            // Each activity line is followed directly by its own quantity lines. For example,
            // activities A and B with two and one quantities give A, qA1, qA2, B, qB1.
            var echangeActAnalytiques = new EchangeCynebexActiviteAnalytique();
            var echangeQuantAnalytiques = new EchangeCynebexQuantiteAnalytique();
            var listeLigneCsv = new List<string>();
            // Only the activity table is walked. Quantity rows without a parent activity are never
            // written.
            foreach (var ligne in container[echangeActAnalytiques.NomTable])
            {
                listeLigneCsv.Add(InterpreteurFormatCynebexHelper.CreerLigneCynebex(ligne, Enumerations.TypeLigneCynebex.ActiviteAnalytique));
                var listLigneQuantAnalytique = container.GetChildRows(ligne, echangeQuantAnalytiques.NomTable);
                foreach (var ligneQuant in listLigneQuantAnalytique)
                {
                    listeLigneCsv.Add(InterpreteurFormatCynebexHelper.CreerLigneCynebex(ligneQuant, Enumerations.TypeLigneCynebex.QuantiteAnalytique));
                }
            }
            // Returns a fully built list, so all rows are formatted before the base class writes
            // anything.
            return listeLigneCsv;
        }

        #endregion
    }
}

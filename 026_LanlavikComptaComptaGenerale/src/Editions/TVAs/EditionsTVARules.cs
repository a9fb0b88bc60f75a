using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.TVAs
{
    /// <summary>
    /// Règles spécifiques aux éditions de TVAs.
    /// </summary>
    public static class EditionsTVARules
    {
        /// <summary>
        /// Permet de savoir si il est necessaire d'alimenter les TVA supplémentaires pour les liasses fiscales 3310, 3517 et 3517B.
        /// </summary>
        /// <param name="estImprimante">Force la non rendu en impression (nécessaire en partie d'état lors de l'ajustement UK).</param>
        /// <param name="parametresExportationEdition">Paramètres d'exportation pour les éditions.</param>
        /// <param name="parametresRenduEdition">Paramètres de rendu pour les éditions.</param>
        /// <param name="code">Code du titre du type d'état.</param>
        /// <param name="flTestTva">Indique si les tests sur les tva sont choisis (non réalisés ici car ils ne doivent pas être réalisés en mode haute définition).</param>
        public static bool AlimenterTVADTNecessaire(bool estImprimante, ParametresExportationEdition parametresExportationEdition, ParametresRenduEdition parametresRenduEdition, string code, bool flTestTva)
        {
            // Le parametrage des imprimantes dans l'etat ne fait pas parti de la signature de méthode
            if (estImprimante || parametresExportationEdition.TypeExportation == TypeExportationEdition.AucuneExportation)
            {
                // Extra VAT data is only considered in high-definition quality. Any other quality
                // returns false, even for the 3310, 3517 and 3517B returns.
                if (parametresRenduEdition.Qualite.Equals(QualiteImpression.HauteDefinition))
                {
                    //  le test des tva (1.1tva_regime_D1) n'est pas applicable sur le 3310/3517/3517B car il se fait dans le programme de la liasse
                    if (string.Equals(code, "3310", StringComparison.Ordinal) || string.Equals(code, "3517", StringComparison.Ordinal) || string.Equals(code, "3517B", StringComparison.Ordinal))
                    {
                        // When VAT tests are chosen, the extra data is not loaded. Without VAT
                        // tests the data is loaded, which means printer or no export, high
                        // definition and one of the three codes, with an exact, case-sensitive
                        // match.
                        return !flTestTva;
                    }
                }
            }
            // This covers every other combination: an export to a file without the printer flag, a
            // quality other than high definition, or any other report code.
            return false;
        }
    }
}

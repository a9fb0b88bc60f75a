using System;
using System.Collections;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.InsertSQL
{
    /// <summary>
    /// Classe utilitaire offrant les règles de calcul pour les inserts sql
    /// </summary>
    public static class InsertSQLRules
    {
        /// <summary>Nombre maximum de lignes par page de sql</summary>
        private const int nbMaxLignesParPage = 1000;

        /// <summary>Nombre maximum de paramètres par page de sql</summary>
        private const int nbMaxParametresParPage = 2000;

        /// <summary>
        /// Calcule le nombre maximum de lignes par page de sql pour une collection de paramètres
        /// </summary>
        /// <param name="collectionParametre">la collection de paramètres</param>
        /// <returns>Le nombre de lignes par page</returns>
        public static int CalculerNombreLignesParPage(ICollection collectionParametre)
        {
            // The default target is 1000 lines, then lowered to fit the parameter cap.
            return CalculerNombreLignesParPage(collectionParametre, nbMaxLignesParPage);
        }

        /// <summary>
        /// Calcule le nombre de lignes par page de sql pour une collection de paramètres
        /// </summary>
        /// <param name="collectionParametre">la collection de paramètres</param>
        /// <param name="nbLignesSouhaite">le nombre de lignes Souhaité</param>
        /// <returns>Le nombre de lignes par page</returns>
        public static int CalculerNombreLignesParPage(ICollection collectionParametre, int nbLignesSouhaite)
        {
            int nbLignesParPage = 0;

            // A null or empty collection, or a target of zero or less, gives 0 lines per page;
            // callers must handle 0.
            if (collectionParametre != null && collectionParametre.Count > 0 && nbLignesSouhaite > 0)
            {
                nbLignesParPage = nbLignesSouhaite;

                int nbLignesTheoriqueParPage = CalculerNombreLignesTheoriqueParPage(collectionParametre);
                if (nbLignesParPage > nbLignesTheoriqueParPage)
                {
                    // The division is integer, so it floors before rounding; the result is the
                    // theoretical count rounded down to a multiple of ten. For example 2000/7 =
                    // 285 gives 280; a theoretical count under 10 gives 0.
                    nbLignesParPage = (int) System.Math.Round((decimal)(nbLignesTheoriqueParPage / 10), MidpointRounding.AwayFromZero) * 10;
                }
            }

            return nbLignesParPage;
        }

        /// <summary>
        /// Calcule le nombre de lignes théorique utilisé par une page.
        /// Le nombre de lignes théorique dépend du nombre maximum de paramètres par page, du nombre maximum de lignes par page
        /// et du nombre de paramètres de la collection
        /// </summary>
        /// <param name="collectionParametre">la collection de paramètres</param>
        /// <returns>Le nombre de lignes théorique par page</returns>
        private static int CalculerNombreLignesTheoriqueParPage(ICollection collectionParametre)
        {
            // Collection.Count is the number of parameters per line. For example 2000 / 3 = 666
            // lines fit under the 2000-parameter cap.
            int nbLignesTheoriqueParPage = nbMaxParametresParPage / collectionParametre.Count;

            // Capped at 1000 lines even when few parameters would allow more, for example 2000/1 =
            // 2000 becomes 1000.
            if (nbLignesTheoriqueParPage > nbMaxLignesParPage)
            {
                nbLignesTheoriqueParPage = nbMaxLignesParPage;
            }

            return nbLignesTheoriqueParPage;
        }
    }
}

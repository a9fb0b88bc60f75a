namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;

    /// <summary>
    /// Définition des règles pour les conflits de versions d'éléments.
    /// </summary>
    public static class ConflitVersionElementRules
    {
        /// <summary>
        /// Methode d'extension permettant de déterminer si l'élément lui même est égal au valeur passé en paramètre.
        /// </summary>
        /// <param name="source">Element source.</param>
        /// <param name="valeur">Element à comparer.</param>
        /// <param name="comparaisonStrict">Comparaison Stricte.</param>
        /// <returns>Vrai si égaux sinon non.</returns>
        public static bool AreEquals(this VersionElement source, VersionElement valeur, bool comparaisonStrict)
        {
            // Null on either side or elements that cannot be compared are never equal.
            bool estEgal = false;
            if (source != null && valeur != null)
            {
                BusinessResult<int> resultatComparaison = source.CompareTo(valeur);
                estEgal = resultatComparaison.IsSuccess;
                // Non-strict mode only asks whether the two are versions of the same element;
                // strict mode also needs the same modification date.
                if (comparaisonStrict && estEgal)
                {
                    estEgal = resultatComparaison.Value == 0;
                }
            }

            return estEgal;
        }

        /// <summary>
        /// Methode d'extension permettant de determiner si l'element lui meme est plus ancien que le parametre passé.
        /// </summary>
        /// <param name="source">Element source comparé.</param>
        /// <param name="valeur">Element à comparer.</param>
        /// <returns>-1 si l'élement est plus ancien que la valeur passé, 0 si égale, et 1 si plus recent. Si erreur alors , comparaison impossible.</returns>
        public static BusinessResult<int> CompareTo(this VersionElement source, VersionElement valeur)
        {
            // Value starts at 0, so equal dates and failed comparisons both report 0; check
            // IsSuccess before reading it.
            BusinessResult<int> result = new BusinessResult<int>() { Value = 0 };
            if (source == null || valeur == null)
            {
                result.AddError(BusinessErrorKindsApplicationParametree.ElementContenuVersionNonComparable, BusinessErrorResApplicationParametree.VersionParametrage.ElementContenuVersionNonComparable);
            }
            else if (source.TypeElement != valeur.TypeElement || !GuidHelper.IsEqual(source.ElementAVersionnerId, valeur.ElementAVersionnerId))
            {
                result.AddError(BusinessErrorKindsApplicationParametree.ElementContenuVersionNonComparable, BusinessErrorResApplicationParametree.VersionParametrage.ElementContenuVersionNonComparable);
            }
            else
            {
                if (source.DateModification.IsGreaterThan(valeur.DateModification))
                {
                    result.Value = 1;
                }
                else if (source.DateModification.IsLessThan(valeur.DateModification))
                {
                    result.Value = -1;
                }
            }

            return result;
        }
    }
}

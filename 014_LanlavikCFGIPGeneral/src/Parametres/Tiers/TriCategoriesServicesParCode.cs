namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Comparateur de tri des catégories de services par code.
    /// </summary>
    public class TriCategoriesServicesParCode : IComparer<CategorieService>
    {
        /// <summary>
        /// Compare deux catégories de service par leur code.
        /// </summary>
        /// <param name="x">Première catégorie de service.</param>
        /// <param name="y">Seconde catégorie de service.</param>
        /// <returns>Comparison result.</returns>
        public int Compare(CategorieService x, CategorieService y)
        {
            // Ordinal and case-insensitive to match the duplicate check on codes, so "a1" and "A1"
            // sort as equal; null codes sort before any other code.
            return string.Compare(x.Code, y.Code, StringComparison.OrdinalIgnoreCase);
        }
    }
}

/*
 * Groups amounts by optional rubric and category ids, and wraps a list of such totals with an
 * all-valid flag.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class CumulRubriqueCategorie
    {
        public System.Nullable<System.Guid> RubriqueId { get; set; }
        public System.Nullable<System.Guid> CategorieId { get; set; }
        public decimal Montant { get; set; }
    }

    public class ListeCumulRubriqueCategorie
    {
        /// <summary>
        /// Not initialized here, so it stays null until assigned.
        /// </summary>
        public List<CumulRubriqueCategorie> Valeurs { get; set; }
        public bool EstToutValide { get; set; }
    }
}

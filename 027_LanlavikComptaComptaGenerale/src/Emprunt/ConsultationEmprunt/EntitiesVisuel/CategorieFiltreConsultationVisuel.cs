/*
 * Filter-list entry keyed by the loan category enum value itself, paired with the label shown for
 * it.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
	public class CategorieFiltreConsultationVisuel
	{
        #region Proprietes métier
        [Key]
        public EnumCategorieEmprunt Id { get; set; }
        public string Libelle { get; set; }
        #endregion
    }
}

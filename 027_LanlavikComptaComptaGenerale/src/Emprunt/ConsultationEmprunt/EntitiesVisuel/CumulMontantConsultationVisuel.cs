/*
 * Pairs an accounting cumulative with a loan-module cumulative for the situation whose int id is
 * stored in SituationId.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
	public class CumulMontantConsultationVisuel
	{
        #region Proprietes métier
        public decimal CumulComptabilite { get; set; }
        public decimal CumulEmprunt { get; set; }
        public int SituationId { get; set; }
        #endregion
    }
}

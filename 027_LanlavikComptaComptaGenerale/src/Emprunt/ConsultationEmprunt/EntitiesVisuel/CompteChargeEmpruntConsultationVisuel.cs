/*
 * Pairs an account code with an accounting amount that stays null when no amount was supplied.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
	public class CompteChargeEmpruntConsultationVisuel
	{
        #region Proprietes métier
        public string Compte { get; set; }
        public decimal? MontantComptable { get; set; }
        #endregion
    }
}

/*
 * Charge summary for one account: cumulative amounts from accounting and from contracts, their
 * difference, the charge nature, and the contract account object the row refers to.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public  class SituationChargesConsultationContratVisuel
    {
        public string Compte { get; set; }

        public decimal MontantCumulComptabilite { get; set; }

        public decimal MontantCumulContrat { get; set; }

        public decimal MontantCumulEcart { get; set; }

        public EnumNatureChargeConsultationContratVisuel NatureCharge { get; set; }

        public Lanlavik.Compta.ComptaGenerale.Contrat.CompteContrat CompteContrat { get; set; }
    }
}

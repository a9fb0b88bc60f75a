/*
 * One radical's totals in the consultation: cumulative amounts from accounting and from contracts,
 * their difference, and flags about an unjustified difference and whether to show its line.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public class RadicalConsultationContratVisuel
    {
        public string Code { get; set; }

        public bool EstEcartNonJustifie { get; set; }

        public string Libelle { get; set; }

        public decimal MontantCumulComptabilite { get; set; }

        public decimal MontantCumulContrat { get; set; }

        public decimal MontantCumulEcart { get; set; }
        public bool AfficherLigneNonJustifie { get; set; }
    }
}

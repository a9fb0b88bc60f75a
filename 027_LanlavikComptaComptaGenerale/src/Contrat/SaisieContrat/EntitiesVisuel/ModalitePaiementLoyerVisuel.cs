using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel
{
    /// <summary>
    /// Every amount is nullable, so a payment arrangement can be partly filled in.
    /// </summary>
    public class ModalitePaiementLoyerVisuel
    {
        [Key]
        public Guid? Id { get; set; }
        public DateTime? DatePaiement { get; set; }
        public decimal? Montant { get; set; }
        public decimal? Assurance { get; set; }
        public decimal? PrestationAnnexe { get; set; }
    }
}

/*
 * One schedule installment row, split into capital, interest, capitalised interest, insurance and
 * other fees, beside a stored total.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
	public class DetailEcheanceConsultationVisuel
	{
        #region Proprietes métier
        [Key]
        public int Id { get; set; }
        public string Libelle { get; set; }
        public decimal MontantAssurances { get; set; }
        public decimal MontantAutresFrais { get; set; }
        public decimal MontantCapital { get; set; }
        public decimal MontantInterets { get; set; }
        /// <summary>
        /// Stored as given; nothing here sums it from the other amounts.
        /// </summary>
        public decimal MontantTotal { get; set; }
        /// <summary>
        /// Nullable, so a row can lack a remaining balance even though every amount defaults to
        /// zero.
        /// </summary>
        public decimal? RestantDu { get; set; }
        public decimal MontantInteretsCapitalises { get; set; }
        #endregion
    }
}

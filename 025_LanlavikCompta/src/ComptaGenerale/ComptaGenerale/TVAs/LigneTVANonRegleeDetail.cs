using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Classe représentant une ligne de TVA non réglée et son éclatement sur les
	/// différents taux.
	/// </summary>
	[DataContract]
	public class LigneTVANonRegleeDetail
	{
       

		/// <summary>
		/// Identifiant de la ligne écritures TVA
		/// </summary>
		[DataMember]
        [Key]
		public Guid Id { get; set; }

		/// <summary>
		/// Identifiant TVA associée
		/// </summary>
		[DataMember]
		public Guid TvaId { get; set; }

		/// <summary>
		/// Taux TVA
		/// </summary>
		[DataMember]
		public decimal? TauxTva { get; set; }

		/// <summary>
		/// Pourcentage de répartition
		/// </summary>
		[DataMember]
		public decimal PourcentageRepartition { get; set; }

		/// <summary>Montant TTC du compte au débit</summary>
		[DataMember]
		public decimal? MontantTTCDebit { get; set; }

		/// <summary>Montant TTC du compte au crédit</summary>
		[DataMember]
		public decimal? MontantTTCCredit { get; set; }

		/// <summary>Montant HT du compte au débit</summary>
		[DataMember]
		public decimal? MontantHTDebit { get; set; }

		/// <summary>Montant HT du compte au crédit</summary>
		[DataMember]
		public decimal? MontantHTCredit { get; set; }

		/// <summary>Montant TVA du compte au débit</summary>
		[DataMember]
		public decimal? MontantTvaDebit { get; set; }

		/// <summary>Montant TVA du compte au crédit</summary>
		[DataMember]
		public decimal? MontantTvaCredit { get; set; }
	}
}

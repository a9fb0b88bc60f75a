/*
 * Data contract for closing figures of one loan at a DateReference, listed in
 * EmpruntEchange.ListeInfoCloture. The same eight nullable amounts (Debut, Payee, Reportee, CA,
 * AP, Nette, Comptable, Ecart) repeat for the Interet, Ass and Frais groups, so keeping the groups
 * parallel means adding any new member to all three. No amount here is computed from another; each
 * holds whatever the sender set, and null means not supplied.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class InfoClotureEmpruntEchange
	{
		/// <summary>
		/// EmpruntId and DateReference are non-nullable, so an unset pair sends Guid.Empty and
		/// DateTime.MinValue.
		/// </summary>
		[DataMember]
		public Guid EmpruntId { get; set; }
		[DataMember]
		public DateTime DateReference { get; set; }
		[DataMember]
		public decimal? MontantChgeDebutInteret { get; set; }
		[DataMember]
		public decimal? MontantChgePayeeInteret { get; set; }
		[DataMember]
		public decimal? MontantChgeReporteeInteret { get; set; }
		[DataMember]
		public decimal? MontantChgeCAInteret { get; set; }
		[DataMember]
		public decimal? MontantChgeAPInteret { get; set; }
		[DataMember]
		public decimal? MontantChgeNetteInteret { get; set; }
		[DataMember]
		public decimal? MontantChgeComptableInteret { get; set; }
		[DataMember]
		public decimal? MontantEcartInteret { get; set; }
		[DataMember]
		public decimal? MontantChgeDebutAss { get; set; }
		[DataMember]
		public decimal? MontantChgePayeeAss { get; set; }
		[DataMember]
		public decimal? MontantChgeReporteeAss { get; set; }
		[DataMember]
		public decimal? MontantChgeCAAss { get; set; }
		[DataMember]
		public decimal? MontantChgeAPAss { get; set; }
		[DataMember]
		public decimal? MontantChgeNetteAss { get; set; }
		[DataMember]
		public decimal? MontantChgeComptableAss { get; set; }
		[DataMember]
		public decimal? MontantEcartAss { get; set; }
		[DataMember]
		public decimal? MontantChgeDebutFrais { get; set; }
		[DataMember]
		public decimal? MontantChgePayeeFrais { get; set; }
		[DataMember]
		public decimal? MontantChgeReporteeFrais { get; set; }
		[DataMember]
		public decimal? MontantChgeCAFrais { get; set; }
		[DataMember]
		public decimal? MontantChgeAPFrais { get; set; }
		[DataMember]
		public decimal? MontantChgeNetteFrais { get; set; }
		[DataMember]
		public decimal? MontantChgeComptableFrais { get; set; }
		[DataMember]
		public decimal? MontantEcartFrais { get; set; }
	}
}

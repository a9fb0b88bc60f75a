/*
 * Carries figures computed for one contract as a serializable data contract with no logic of its
 * own. It holds cumulative amounts for insurances, charges, rents, annex services and their VAT,
 * split into the Moins1An, 1A5Ans and Plus5Ans buckets and a RestantAPayer total. It also holds
 * key contract dates, the DerEchPeriode amounts and a list of EcheanceContrat entries. Nearly
 * every value is nullable, so a null reads as "not set" rather than as zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	/// <summary>
	/// Because of DataContract, DataContractSerializer only writes and reads members that carry
	/// DataMember, so a property added without that attribute is silently dropped from serialized
	/// output.
	/// </summary>
	[DataContract]
	public class CalculContrat
	{
		/// <summary>
		/// The decimal amounts here are nullable, so a reader must tell null apart from a real zero
		/// before summing or displaying them, or use a default such as GetValueOrDefault.
		/// </summary>
		[DataMember]
		public decimal? CumulAssurances1A5Ans { get; set; }

		[DataMember]
		public decimal? CumulAssurancesMoins1An { get; set; }

		[DataMember]
		public decimal? CumulAssurancesPlus5Ans { get; set; }

		[DataMember]
		public decimal? CumulAssurancesRestantAPayer { get; set; }

		[DataMember]
		public decimal? CumulCharges1A5Ans { get; set; }

		[DataMember]
		public decimal? CumulChargesMoins1An { get; set; }

		/// <summary>
		/// Unlike the other charge buckets, these two split the charges by Comptabilise and
		/// NonComptabilise rather than by time span.
		/// </summary>
		[DataMember]
		public decimal? CumulChargesPeriodeComptabilise { get; set; }

		[DataMember]
		public decimal? CumulChargesPeriodeNonComptabilise { get; set; }

		[DataMember]
		public decimal? CumulChargesPlus5Ans { get; set; }

		[DataMember]
		public decimal? CumulChargesRestantAPayer { get; set; }

		[DataMember]
		public decimal? CumulChargesTotalContrat { get; set; }

		[DataMember]
		public decimal? CumulLoyers1A5Ans { get; set; }

		[DataMember]
		public decimal? CumulLoyersMoins1An { get; set; }

		[DataMember]
		public decimal? CumulLoyersPlus5Ans { get; set; }

		[DataMember]
		public decimal? CumulLoyersRestantAPayer { get; set; }

		[DataMember]
		public decimal? CumulPrestationsAnnexes1A5Ans { get; set; }

		[DataMember]
		public decimal? CumulPrestationsAnnexesMoins1An { get; set; }

		[DataMember]
		public decimal? CumulPrestationsAnnexesPlus5Ans { get; set; }

		[DataMember]
		public decimal? CumulPrestationsAnnexesRestantAPayer { get; set; }

		[DataMember]
		public decimal? CumulTVACharges1A5Ans { get; set; }

		[DataMember]
		public decimal? CumulTVAChargesMoins1An { get; set; }

		[DataMember]
		public decimal? CumulTVAChargesPlus5Ans { get; set; }

		[DataMember]
		public decimal? CumulTVALoyers1A5Ans { get; set; }

		[DataMember]
		public decimal? CumulTVALoyersMoins1An { get; set; }

		[DataMember]
		public decimal? CumulTVALoyersPlus5Ans { get; set; }

		[DataMember]
		public decimal? CumulTVAPrestationsAnnexes1A5Ans { get; set; }

		[DataMember]
		public decimal? CumulTVAPrestationsAnnexesMoins1An { get; set; }

		[DataMember]
		public decimal? CumulTVAPrestationsAnnexesPlus5Ans { get; set; }

		/// <summary>
		/// Every date in this class is nullable, so any comparison or date arithmetic on them needs
		/// a HasValue check first.
		/// </summary>
		[DataMember]
		public DateTime? DateDebutContrat { get; set; }

		[DataMember]
		public DateTime? DateDerniereEcheance { get; set; }

		/// <summary>
		/// Date de la dernière échéance payée
		/// </summary>
		[DataMember]
		public DateTime? DateDernierEcheancePayees { get; set; }

		[DataMember]
		public DateTime? DateFactureMaximum { get; set; }

		[DataMember]
		public DateTime? DateFactureMinimum { get; set; }

		[DataMember]
		public DateTime? DateFinContrat { get; set; }

		/// <summary>
		/// The DerEchPeriode members, from here through DerEchPeriodeMontantPrestationAnnexe,
		/// belong together as one set of dates and amounts.
		/// </summary>
		[DataMember]
		public DateTime? DerEchPeriodeDateDebutPeriode { get; set; }

		[DataMember]
		public DateTime? DerEchPeriodeDateFacture { get; set; }

		[DataMember]
		public DateTime? DerEchPeriodeDateFinPeriode { get; set; }

		[DataMember]
		public decimal? DerEchPeriodeMontantAssurances { get; set; }

		[DataMember]
		public decimal? DerEchPeriodeMontantLoyer { get; set; }

		[DataMember]
		public decimal? DerEchPeriodeMontantPrestationAnnexe { get; set; }

		[DataMember]
		public DateTime? EchSuivanteDateFacture { get; set; }

		/// <summary>
		/// IdContrat is the only non-nullable scalar in the class, so it always holds a value. If
		/// the field is absent when deserializing, it keeps the type default instead of becoming
		/// null.
		/// </summary>
		[DataMember]
		public Guid IdContrat { get; set; }

		/// <summary>
		/// IdEchPreLoyer is nullable, unlike IdContrat, so an instance can have no value for it.
		/// </summary>
		[DataMember]
		public Guid? IdEchPreLoyer { get; set; }

		[DataMember]
		public decimal? MontantAssurances { get; set; }

		[DataMember]
		public decimal? MontantAssurancesAnterieurs { get; set; }

		[DataMember]
		public decimal? MontantChargesExercice { get; set; }

		[DataMember]
		public decimal? MontantChargesTTCExercice { get; set; }

		[DataMember]
		public decimal? MontantEcheancesTotalite { get; set; }

		[DataMember]
		public decimal? MontantLoyersAnterieurs { get; set; }

		[DataMember]
		public decimal? MontantLoyersExercice { get; set; }

		[DataMember]
		public decimal? MontantLoyersRestantAPayer { get; set; }

		[DataMember]
		public decimal? MontantPrestAnnexes { get; set; }

		[DataMember]
		public decimal? MontantPrestationsAnnexesAnterieurs { get; set; }

		[DataMember]
		public decimal? MontantPrestationsAnnexesRestantAPayer { get; set; }

		[DataMember]
		public decimal? MontantPrestationsAnterieurs { get; set; }

		[DataMember]
		public decimal? MontantTotalAssurance { get; set; }

		[DataMember]
		public decimal? MontantTotalLoyer { get; set; }

		[DataMember]
		public decimal? MontantTotalPrestationsAnnexes { get; set; }

		[DataMember]
		public decimal? MontantTotalTVA { get; set; }

		[DataMember]
		public decimal? MontantTVA { get; set; }

		[DataMember]
		public decimal? MontantTVAAnterieurs { get; set; }

		[DataMember]
		public decimal? MontantTVALoyersRestantAPayer { get; set; }

		[DataMember]
		public decimal? MontantTVAPrestationsAnnexesRestantAPayer { get; set; }

		[DataMember]
		public decimal? MontantTVARestantAPayer { get; set; }

		[DataMember]
		public decimal? PourcentageChargesPayees { get; set; }

		/// <summary>
		/// This list has no initializer, so it stays null until something assigns it, and code that
		/// enumerates it must check for null first.
		/// </summary>
		[DataMember]
		public List<EcheanceContrat> EcheancesCCACAP { get; set; }
	}
}

/*
 * Describes one EDI exchange of an enterprise as a WCF data contract: the transmitted document and
 * recipient, the company and accounting-firm identity, fiscal figures, and dates and flags for
 * following the transmission. The class holds no logic, so any consistency between its fields must
 * be kept by whoever fills it. Every property is a DataMember, so renaming one changes the wire
 * contract. Nullable dates and amounts let a missing value stay distinct from a zero or a default
 * date.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Production {

	/// <summary>
	/// Echange EDI d'une entreprise (document télétransmis et son suivi) - V1.
	/// </summary>
	[DataContract]
	public class EchangeEDIV1 {

		/// <summary>
		/// Identifiant de l'entreprise.
		/// </summary>
		[DataMember]
		public Guid EnterpriseId { get; set; }

		/// <summary>
		/// CodeDocument and Destinataire form the same pair that CleEchangeEDIV1 carries as the
		/// pagination key for exchanges.
		/// </summary>
		[DataMember]
		public string CodeDocument { get; set; }

		[DataMember]
		public string Destinataire { get; set; }

		[DataMember]
		public string Siret { get; set; }

		[DataMember]
		public DateTime? DateFinExerciceCourant { get; set; }

		/// <summary>
		/// Carried as a string here, whereas BellatroTraitementEDIV2 carries Millesime as a
		/// nullable int.
		/// </summary>
		[DataMember]
		public string Millesime { get; set; }

		[DataMember]
		public string Format { get; set; }

		[DataMember]
		public DateTime? DateGeneration { get; set; }

		/// <summary>
		/// Both acceptance fields are free strings rather than booleans, and the contract fixes no
		/// set of allowed values.
		/// </summary>
		[DataMember]
		public string AcceptePED { get; set; }

		[DataMember]
		public string AccepteDestinataire { get; set; }

		[DataMember]
		public DateTime? DateReceptionDestinataire { get; set; }

		[DataMember]
		public DateTime? DateClotureExercicePrecedent { get; set; }

		[DataMember]
		public DateTime? DateConcatenation { get; set; }

		[DataMember]
		public string CategorieRevenu { get; set; }

		[DataMember]
		public string RegimeFiscal { get; set; }

		[DataMember]
		public string NumeroAPE { get; set; }

		[DataMember]
		public string NumeroAttestation { get; set; }

		/// <summary>
		/// Amounts in this contract are nullable decimals, unlike the double amounts of the
		/// Bellatro V2 declaration contracts.
		/// </summary>
		[DataMember]
		public decimal? ResultatComptable { get; set; }

		[DataMember]
		public decimal? ResultatFiscal { get; set; }

		[DataMember]
		public string SiretCabinetComptable { get; set; }

		[DataMember]
		public string NomCabinetComptable { get; set; }

		[DataMember]
		public string CodePostalCabinetComptable { get; set; }

		[DataMember]
		public string CommuneCabinetComptable { get; set; }

		[DataMember]
		public decimal? MontantCreditTVA { get; set; }

		[DataMember]
		public decimal? MontantDemandeRemboursement { get; set; }

		[DataMember]
		public decimal? MontantTVADu { get; set; }

		[DataMember]
		public string CodeDeclaration { get; set; }

		[DataMember]
		public string Societe { get; set; }

		[DataMember]
		public string MessagesRejet { get; set; }

		[DataMember]
		public string TypeMessage { get; set; }

		[DataMember]
		public bool TeletransmissionArchive { get; set; }

		[DataMember]
		public DateTime? DateDerniereModification { get; set; }

		[DataMember]
		public DateTime? DateTransfertSiege { get; set; }

		[DataMember]
		public DateTime? DateVisa { get; set; }

		[DataMember]
		public string CommentaireVisa { get; set; }

		[DataMember]
		public DateTime? DateEnvoiDestinataire { get; set; }

		[DataMember]
		public string FichierOrigine { get; set; }

		/// <summary>
		/// The teletransmission flags are plain booleans, so a sender that omits one deserializes
		/// it as false, not null.
		/// </summary>
		[DataMember]
		public bool TeletransmissionTest { get; set; }

		[DataMember]
		public bool TeletransmissionVisable { get; set; }

		[DataMember]
		public bool TeletransmissionVisee { get; set; }

		/// <summary>
		/// Free text, not the BellatroTypeEtatEDIV2 enum, so no set of values is enforced on it.
		/// </summary>
		[DataMember]
		public string EtatTeletransmission { get; set; }

		[DataMember]
		public decimal? RevenuBAAgricole { get; set; }

		[DataMember]
		public decimal? RevenuBICAgricole { get; set; }

		[DataMember]
		public decimal? RevenuBNCAgricole { get; set; }

		[DataMember]
		public decimal? RevenuBNCNonAgricole { get; set; }

		[DataMember]
		public decimal? RevenuBICNonAgricole { get; set; }

		[DataMember]
		public string FichierConcatene { get; set; }

		[DataMember]
		public string NIR { get; set; }

		[DataMember]
		public string NomAssocie { get; set; }

		[DataMember]
		public string CodeDestinataire { get; set; }

		[DataMember]
		public decimal? MontantAcompteTva { get; set; }

		[DataMember]
		public string NumeroInterchange { get; set; }

		[DataMember]
		public string ROF { get; set; }

		[DataMember]
		public decimal? MontantAPayer { get; set; }

		[DataMember]
		public DateTime? DateLimiteDepot { get; set; }

		[DataMember]
		public string IndicateurTeleReglement { get; set; }

		[DataMember]
		public decimal? MontantTeleReglement { get; set; }

		[DataMember]
		public string AccuseTeleReglement { get; set; }

		/// <summary>
		/// A nullable decimal like the other amounts; the contract sets no sign and no link to
		/// MontantCreditTVA.
		/// </summary>
		[DataMember]
		public decimal? MontantCreditEDI { get; set; }
	}
}

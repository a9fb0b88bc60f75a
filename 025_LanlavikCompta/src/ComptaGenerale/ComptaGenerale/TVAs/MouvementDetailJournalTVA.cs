using System;
using System.Linq;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Classe contenant les informations d'un mouvement pour le journal TVA
	/// </summary>
	[DataContract]
	public class MouvementDetailJournalTVA
	{
		/// <summary>
		/// Account id to evaluate if the current line is an account or a T.V.A sub-account
		/// </summary>
		[DataMember]
		public Guid CompteId { get; set; }

		/// <summary>
		/// Doc to indicate if the current line has already been verified in a former month
		/// </summary>
		[DataMember]
		public DateTime? DateRapprochement { get; set; }

		/// <summary>
		/// Gets or sets the document date.
		/// </summary>
		/// <value>
		/// The document date.
		/// </value>
		[DataMember]
		public DateTime DtPiece { get; set; }

		/// <summary>
		/// Calculated amount for the T.V.A
		/// </summary>
		[DataMember]
		public decimal? EcartTVACalcule { get; set; }

		/// <summary>
		/// Gets or sets the écriture identifier.
		/// </summary>
		/// <value>
		/// The écriture identifier.
		/// </value>
		[DataMember]
		public Guid EcritureId { get; set; }

		/// <summary>
		/// Gets or sets the exercice identifier.
		/// </summary>
		/// <value>
		/// The exercice identifier.
		/// </value>
		[DataMember]
		public Guid ExerciceId { get; set; }

		/// <summary>
		/// Journal identifier linking to the current budget period
		/// </summary>
		[DataMember]
		public Guid JnlExoId { get; set; }

		/// <summary>
		/// Text from entry
		/// </summary>
		[DataMember]
		public string LibelleEcriture { get; set; }

		/// <summary>
		/// Text from movement
		/// </summary>
		[DataMember]
		public string LibelleMouvement { get; set; }

		/// <summary>
		/// Amount HT of the movement
		/// </summary>
		[DataMember]
		public decimal? MontantHT { get; set; }

		/// <summary>
		/// Amount T.V.A of the movement
		/// </summary>
		[DataMember]
		public decimal? MontantTVACalcule { get; set; }

		/// <summary>
		/// Credit amount T.V.A
		/// </summary>
		[DataMember]
		public decimal? MontantTVACredit { get; set; }

		/// <summary>
		/// Debit amount T.V.A
		/// </summary>
		[DataMember]
		public decimal? MontantTVADebit { get; set; }

		/// <summary>
		/// Gets or sets the mouvement identifier.
		/// </summary>
		/// <value>
		/// The mouvement identifier.
		/// </value>
		[DataMember, Key]
		public Guid MouvementId { get; set; }

		/// <summary>
		/// Bill identification number from the current entry
		/// </summary>
		[DataMember]
		public string NoFacture { get; set; }

		/// <summary>
		/// Gets or sets the taux prorata tva.
		/// </summary>
		/// <value>
		/// The taux prorata tva.
		/// </value>
		[DataMember]
		public decimal? TauxProrataTVA { get; set; }

		/// <summary>
		/// T.V.A Rate
		/// </summary>
		[DataMember]
		public decimal? TauxTVA { get; set; }

		/// <summary>
		/// Calculated Rate for the T.V.A
		/// </summary>
		[DataMember]
		public decimal? TauxTVACalcule { get; set; }
	}
}

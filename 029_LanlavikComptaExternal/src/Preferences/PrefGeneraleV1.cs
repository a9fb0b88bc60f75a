using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Preferences
{
	/// <summary>
	/// Synthèse des préférences générales échangée par le service externe des préférences
	/// </summary>
	[DataContract]
	public class PrefGeneraleV1
	{
		/// <summary>
		/// Gestion des journaux de gestion
		/// </summary>
		[DataMember]
		public bool? JnlGestion { get; set; }

		/// <summary>
		/// Indique si la valeur JnlGestion est imposée
		/// </summary>
		[DataMember]
		public bool EstJnlGestionObligatoire { get; set; }

		/// <summary>
		/// Gestion des journaux extra-comptables
		/// </summary>
		[DataMember]
		public bool? JnlExtraCompta { get; set; }

		/// <summary>
		/// Indique si la valeur JnlExtraCompta est imposée
		/// </summary>
		[DataMember]
		public bool EstJnlExtraComptaObligatoire { get; set; }

		/// <summary>
		/// Gestion des quantités
		/// </summary>
		[DataMember]
		public bool? GestQte { get; set; }

		/// <summary>
		/// Indique si la valeur GestQte est imposée
		/// </summary>
		[DataMember]
		public bool EstGestQteObligatoire { get; set; }

		/// <summary>
		/// Gestion de l'analytique
		/// </summary>
		[DataMember]
		public bool? GestAnal { get; set; }

		/// <summary>
		/// Indique si la valeur GestAnal est imposée
		/// </summary>
		[DataMember]
		public bool EstGestAnalObligatoire { get; set; }

		/// <summary>
		/// Gestion des tiers
		/// </summary>
		[DataMember]
		public bool? GestTiers { get; set; }

		/// <summary>
		/// Indique si la valeur GestTiers est imposée
		/// </summary>
		[DataMember]
		public bool EstGestTiersObligatoire { get; set; }

		/// <summary>
		/// Plan comptable multilingue
		/// </summary>
		[DataMember]
		public bool? PlanComptaMultilingue { get; set; }

		/// <summary>
		/// Indique si la valeur PlanComptaMultilingue est imposée
		/// </summary>
		[DataMember]
		public bool EstPlanComptaMultilingueObligatoire { get; set; }

		/// <summary>
		/// Gestion des relevés bancaires
		/// </summary>
		[DataMember]
		public bool? RelevesBancaire { get; set; }

		/// <summary>
		/// Indique si la valeur RelevesBancaire est imposée
		/// </summary>
		[DataMember]
		public bool EstRelevesBancaireObligatoire { get; set; }

		/// <summary>
		/// Simulateur fiscal
		/// </summary>
		[DataMember]
		public bool? SimulateurFiscal { get; set; }

		/// <summary>
		/// Indique si la valeur SimulateurFiscal est imposée
		/// </summary>
		[DataMember]
		public bool EstSimulateurFiscalObligatoire { get; set; }

		/// <summary>
		/// Compte d'attente par défaut
		/// </summary>
		[DataMember]
		public string CptAttenteParDefaut { get; set; }

		/// <summary>
		/// Indique si la valeur CptAttenteParDefaut est imposée
		/// </summary>
		[DataMember]
		public bool EstCptAttenteParDefautObligatoire { get; set; }

		/// <summary>
		/// Journal d'OD par défaut
		/// </summary>
		[DataMember]
		public string JnlODParDefaut { get; set; }

		/// <summary>
		/// Indique si la valeur JnlODParDefaut est imposée
		/// </summary>
		[DataMember]
		public bool EstJnlODParDefautObligatoire { get; set; }
	}
}

using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Preferences
{
	/// <summary>
	/// Synthèse des préférences analytiques échangée par le service externe des préférences
	/// </summary>
	[DataContract]
	public class PrefAnalytiqueV1
	{
		/// <summary>
		/// Gestion du découpage
		/// </summary>
		[DataMember]
		public bool? GereDecoupe { get; set; }

		/// <summary>
		/// Indique si la valeur GereDecoupe est imposée
		/// </summary>
		[DataMember]
		public bool EstGereDecoupeObligatoire { get; set; }

		/// <summary>
		/// Création automatique sur l'activité
		/// </summary>
		[DataMember]
		public bool? CreationSurActiviteAuto { get; set; }

		/// <summary>
		/// Indique si la valeur CreationSurActiviteAuto est imposée
		/// </summary>
		[DataMember]
		public bool EstCreationSurActiviteAutoObligatoire { get; set; }

		/// <summary>
		/// Affectation supérieure à cent pour cent
		/// </summary>
		[DataMember]
		public bool? AffectSupCentPourCent { get; set; }

		/// <summary>
		/// Indique si la valeur AffectSupCentPourCent est imposée
		/// </summary>
		[DataMember]
		public bool EstAffectSupCentPourCentObligatoire { get; set; }

		/// <summary>
		/// Report des affectations indirectes des groupes
		/// </summary>
		[DataMember]
		public bool? ReportAffIndirectesGroupes { get; set; }

		/// <summary>
		/// Indique si la valeur ReportAffIndirectesGroupes est imposée
		/// </summary>
		[DataMember]
		public bool EstReportAffIndirectesGroupesObligatoire { get; set; }

		/// <summary>
		/// Affichage du paramétrage automatique de la saisie des valeurs et quantités
		/// </summary>
		[DataMember]
		public bool? AfficherParamAutoSaisieValeursQte { get; set; }

		/// <summary>
		/// Indique si la valeur AfficherParamAutoSaisieValeursQte est imposée
		/// </summary>
		[DataMember]
		public bool EstAfficherParamAutoSaisieValeursQteObligatoire { get; set; }
	}
}

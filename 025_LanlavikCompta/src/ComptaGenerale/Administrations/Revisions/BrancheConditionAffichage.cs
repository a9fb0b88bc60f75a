using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe représentant les conditions d'affichage des branches à l'ouverture de la feuille de travail
	/// </summary>
	[DataContract()]
	public class BrancheConditionAffichage
	{
		/// <summary>
		/// Obtient ou définit l'assistant de la condition d'affichage
		/// </summary>
		[DataMember()]
		public string Assistant { get; set; }

		/// <summary>
		/// Obtient ou définit l'id de la branche associée à la condition
		/// </summary>
		[DataMember()]
		public Guid BrancheId { get; set; }

		/// <summary>
		/// Obtient ou définit le domaine de la condition d'affichage.
		/// </summary>
		[DataMember()]
		public int DomaineId { get; set; }

		/// <summary>
		/// Obtient ou définit si l'on est actif pour l'assistant ou non
		/// </summary>
		[DataMember()]
		public bool EstActifAssistant { get; set; }

		/// <summary>
		/// Obtient ou définit si l'on est actif pour la formule ou non
		/// </summary>
		[DataMember()]
		public bool EstActifFormule { get; set; }

		/// <summary>
		/// Obtient ou définit la relation entre l'assistant et la formule : soit la formule, soit l'assistant doit être vérifiée
		/// </summary>
		[DataMember()]
		public bool EstOperateurEt { get; set; }

		/// <summary>
		/// Obtient ou définit la formule de la condition d'affichage
		/// </summary>
		[DataMember()]
		public string Formule { get; set; }

		/// <summary>
		/// Obtient ou définit l'origine de la branche
		/// </summary>
		[DataMember()]
		public OrigineVersionProgTravail OrigineId { get; set; }

		/// <summary>
		/// Obtient ou définit si la condition possède un critère non individualisé
		/// </summary>
		[DataMember()]
		public bool PossedeCritereNonIndiv { get; set; }

		/// <summary>
		/// Obtient ou définit si la condition possède une variable dictionnaire
		/// </summary>
		[DataMember()]
		public bool PossedeVarDico { get; set; }

		/// <summary>
		/// Obtient ou définit l'id de la version
		/// </summary>
		[DataMember()]
		public Guid VersionId { get; set; }
	}
}

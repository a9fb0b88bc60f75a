using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Définit le type de traitement d'une mise à jour.
	/// </summary>
	public enum TypeIntegrationMajListeRef
	{
		/// <summary>
		/// Mise à jour et Insertion.
		/// </summary>
		[EnumValueDescription("", "UPD")]
		UpdateInsert,

		/// <summary>
		/// Chargement en masse des données.
		/// </summary>
		[EnumValueDescription("", "BCP")]
		BulkCopy,

		/// <summary>
		/// Synchronisation de la table cible en fonction d'une source fournie.
		/// </summary>
		[EnumValueDescription("", "MRG")]
		MergeInto
	}
}

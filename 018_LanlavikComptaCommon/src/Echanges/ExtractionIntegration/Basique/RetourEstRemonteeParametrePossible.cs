using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	///Paramtre de l'intégration en retour indiquant les changements faits sur les périmètres (pour les transferts de propriétés)
	/// </summary>
	[DataContract]
	public class RetourEstRemonteeParametrePossible
	{
		#region Propriétés

		/// <summary>
		/// Identifiant du domaine  cible du dossier
		/// </summary>
		[DataMember]
		public int DomaineIdCible { get; set; }

		/// <summary>
		/// Nouvel Identifiant du périmetre mis à ajour du dossier (avec domaineId) dans le cas d'une intégration de données au niveau d'une autre propriété que l'Id d'extraction
		/// </summary>
		[DataMember]
		public Guid PerimetreIdCible { get; set; }
		/// <summary>
		/// Défini s'il est nécessaire de créer les droits du périmétre 
		/// </summary>
		[DataMember]
		public bool CreationDroitPerimetre { get; set; }
		#endregion
	}
}

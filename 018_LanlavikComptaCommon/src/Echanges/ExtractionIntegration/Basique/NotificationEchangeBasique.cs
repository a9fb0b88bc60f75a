using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// Notification émise lors d'un échange (extraction / intégration)
	/// </summary>
	[DataContract]
	public class NotificationEchangeBasique : DataTransferNotificationBase
	{
		#region Propriétés
		/// <summary>
		/// Donne ou défini le type de détail à faire apparaître dans le rapport
		/// </summary>
		[DataMember]
		public Enumerations.TypeDetailDansRapport? TypeDetailRapport { get; set; }

		/// <summary>
		/// Donne ou défini le nom du concept traité
		/// </summary>
		[DataMember]
		public string NomConcept { get; set; }

		/// <summary>
		/// Donne ou défini le détail supplémentaire des éléments traités
		/// </summary>
		[DataMember]
		public List<string> DetailElementsTraitesSupplementaire { get; set; }

		/// <summary>
		/// Donne ou défini les identifiants des périmètres extraits
		/// </summary>
		[DataMember]
		public List<Guid> PerimetresIdExtrait { get; set; }
		#endregion
	}
}

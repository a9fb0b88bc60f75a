using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Modèle de la grille de liaison de saisie de rupture avec date (pour JNL = Rupture / pour BAL = Date d'édition)
	/// </summary>
	[DataContract]
	public class ColonneFin
	{
		/// <summary>
		/// Domaine de la colonne.
		/// </summary>
		[DataMember]
		public int DomaineId { get; set; }

		/// <summary>
		/// Interface de la colonne.
		/// </summary>
		[DataMember]
		public Guid InterfaceId { get; set; }

		/// <summary>
		/// Segment de la colonne.
		/// </summary>
		[DataMember]
		public Guid SegmentId { get; set; }

		/// <summary>
		/// Identifiant unique du mapping.
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		/// Index de la rupture pour l'import JNL.
		/// Index de la colonne date de fin pour l'import Balance.
		/// </summary>
		[DataMember]
		public int Index { get; set; }
	}
}

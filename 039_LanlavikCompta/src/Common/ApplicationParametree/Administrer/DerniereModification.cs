using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Serialisable record of the last change made to a dated, identifiable entity, keyed by that
	/// entity's Id.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DerniereModification
    {
		/// <summary>
		/// Id de la donnée (entité IdentifiableDatable).
		/// </summary>
		[DataMember]
		[Key]
		public Guid Id { get; set; }
		
		/// <summary>
		/// Id du périmètre de l'entité modifiée (entité IdentifiableDatable).
		/// </summary>
		[DataMember]
		public Guid PerimetreId { get; set; }
		
		
		/// <summary>
		/// Id de l'utilisateur qui a modifié l'entité (entité IdentifiableDatable).
		/// </summary>
		[DataMember]
		public String UtilisateurId { get; set; }

		/// <summary>
		/// Date de la dernière modification de l'entité (entité IdentifiableDatable).
		/// </summary>
		[DataMember]
		public DateTime DateModification { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Filtre de recherche des TVA
	/// </summary>
	[DataContract]
	public class FiltreTVA
	{
		/// <summary>
		/// A non-nullable Guid. When the client does not fill it, the service receives Guid.Empty,
		/// never null.
		/// </summary>
		[DataMember]
		public Guid ExerciceId { get; set; }


		/// <summary>
		/// Same as ExerciceId: an unset dossier arrives as Guid.Empty.
		/// </summary>
		[DataMember]
		public Guid DossierId { get; set; }
	}
}

/*
 * Holds per-ExerciceId data of a TVA as a DataContract: a CompteId and an optional TauxLibre.
 * TVAId and ExerciceId are both marked Key, making the pair the entry's key.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
	using System;
	using Lanlavik.Data;
    using System.Runtime.Serialization;

	[DataContract]
	public class TVAExo
	{
		#region Data

		#region TVAId
		[Key]
		[DataMember]
		public Guid TVAId { get; set; }
		#endregion // TVAId

		#region ExerciceId
		[Key]
		[DataMember]
		public Guid ExerciceId { get; set; }
		#endregion // ExerciceId

		#region CompteId
		[DataMember]
		public Guid CompteId { get; set; }
		#endregion // CompteId

		#region TauxLibre
		[DataMember]
		public Decimal? TauxLibre { get; set; }
		#endregion // TauxLibre

		#endregion // Data
	}
}

using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Production {

	/// <summary>
	/// Type des écritures comptables d'une demande de travail - V1.
	/// </summary>
	[DataContract]
	public enum TypeEcritureV1 {

		/// <summary>
		/// Ecritures (type non précisé).
		/// </summary>
		[EnumMember]
		TypeEcriture,

		/// <summary>
		/// Ecritures de caisse portable.
		/// </summary>
		[EnumMember]
		TypeCaissePortable,

		/// <summary>
		/// Opérations diverses.
		/// </summary>
		[EnumMember]
		TypeOD,

		/// <summary>
		/// Ecritures de type OP.
		/// </summary>
		[EnumMember]
		TypeOP
	}
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Classe permettant de stocker l'identifiant de l'interface de paramétrage.
	/// </summary>
	[DataContract]
	public class IdentifiantInterfaceParametrage
	{
		/// <summary>
		/// Accesseur de l'identifiant de domaine.
		/// </summary>
		[DataMember]
		public int DomaineId { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant de l'interface.
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }
	}
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Classe permettant de stocker les informations de statut de l'import par domaine.
	/// </summary>
	[DataContract]
	public class InterfaceDomaine
	{
		/// <summary>
		/// Accesseur de l'identifiant du domaine.
		/// </summary>
		[DataMember]
		public int DomaineId { get; set; }

		/// <summary>
		/// Indique si l'import est actif pour le domaine.
		/// </summary>
		[DataMember]
		public bool EstActif { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant de l'interface de domaine.
		/// </summary>
		[DataMember]
		public int InterfaceDomaineId { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant de l'interface.
		/// </summary>
		[DataMember]
		public Guid InterfaceId { get; set; }
	}
}

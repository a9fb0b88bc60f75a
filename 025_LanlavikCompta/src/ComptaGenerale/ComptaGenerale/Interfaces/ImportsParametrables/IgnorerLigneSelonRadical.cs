using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Modèle de la grille de liaison entre l'import et les radicaux de ligne à ignorer.
	/// </summary>
	[DataContract]
	public class IgnorerLigneSelonRadical
	{
		/// <summary>
		/// Accesseur du radical de la ligne dont chaque occurence doit être exclue.
		/// </summary>
		[DataMember]
		public string Radical { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant du domaine.
		/// </summary>
		[DataMember]
		public int DomaineId { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant unique de l'interface d'import.
		/// </summary>
		[DataMember]
		public Guid InterfaceId { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant unique du couple.
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }
	}
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Modèle de la table de stockage du fichier d'aide 
	/// </summary>
	[DataContract]
	public class Fichier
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
		public Guid InterfaceId { get; set; }

		/// <summary>
		/// Contenu du fichier 
		/// </summary>
		[DataMember]
		public byte[] Flux { get; set; }

		/// <summary>
		/// Nom du fichier 
		/// </summary>
		[DataMember]
		public string NomFichier { get; set; }
	}
}

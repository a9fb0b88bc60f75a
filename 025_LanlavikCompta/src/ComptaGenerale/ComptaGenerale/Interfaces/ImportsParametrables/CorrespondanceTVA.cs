using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Classe permettant de transitionner les valeurs de taux ou code de TVA entre le fichier source et FCP.
	/// </summary>
	[DataContract]
	public class CorrespondanceTVA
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
		/// Accesseur de l'identifiant unique de la correspondance.
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }
    
		/// <summary>
		/// Numéro d'ordre.
		/// </summary>
		[DataMember]
		public int NoOrdre { get; set; }

		/// <summary>
		/// Position de la colonne avec la valeur sur le fichier d'entrée 
		/// </summary>
		[DataMember]
		public string ValeurEntree { get; set; }

		/// <summary>
		/// Code voulu après l'import 
		/// </summary>
		[DataMember]
		public string ValeurSortie { get; set; }
	}
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Classe permettant de transitionner les valeurs de libellés des comptes et son centralisateur.
	/// CptCentralisateur null si le numéro de compte du tiers possède suffisamment de caractère pour le déduire.
	/// </summary>
	[DataContract]
	public class CorrespondanceCompteAuxiliaire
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
		/// Numéro de compte du compte centralisateur (Entrée).
		/// </summary>
		[DataMember]
		public string CptCentralisateur { get; set; }

		/// <summary>
		/// Trocature à la fin.
		/// </summary>
		[DataMember]
		public bool EstTroncatureFin { get; set; }
    
		/// <summary>
		/// Position de la colonne avec la valeur du libellé d'entrée.
		/// </summary>
		[DataMember]
		public string LibCptEntree { get; set; }

		/// <summary>
		/// Position de la colonne avec la valeur du libellé de sortie.
		/// </summary>
		[DataMember]
		public string LibCptSortie { get; set; }
    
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

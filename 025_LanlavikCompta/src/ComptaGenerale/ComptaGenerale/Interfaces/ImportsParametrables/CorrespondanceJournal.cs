using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Classe permettant de stocker les paramètres de correspondance du journal.
	/// Transitionne les valeurs de libellés des journaux entre le fichier source et FCP.
	/// </summary>
	[DataContract]
	public class CorrespondanceJournal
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
		/// Accesseur de l'identifiant de la rupture de niveau 4 sur le journal.
		/// </summary>
		[DataMember]
		public TypeRupture Rupture4Id { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant de la rupture de niveau 3 sur le journal.
		/// </summary>
		[DataMember]
		public TypeRupture Rupture3Id { get; set; }
    
		/// <summary>
		/// Accesseur de l'identifiant de la rupture de niveau 2 sur le journal.
		/// </summary>
		[DataMember]
		public TypeRupture Rupture2Id { get; set; }
    
		/// <summary>
		/// Accesseur de l'identifiant de la rupture de niveau 1 sur le journal.
		/// </summary>
		[DataMember]
		public TypeRupture Rupture1Id { get; set; }
    
		/// <summary>
		/// Numéro d'ordre.
		/// </summary>
		[DataMember]
		public int NoOrdre { get; set; }

		/// <summary>
		/// Numéro de compte saisi en contrepartie sur les journaux Trésorerie.
		/// Obligatoire sauf si Est JNL exclu = Oui
		/// </summary>
		[DataMember]
		public string CptContrepartie { get; set; }

		/// <summary>
		/// Indicateur est journal exclu pour traiter tous les journaux du fichier sauf ceux indiqués.
		/// </summary>
		[DataMember]
		public bool EstJnlExclu { get; set; }
    
		/// <summary>
		/// Position de la colonne avec la valeur sur le fichier d'entrée.
		/// </summary>
		[DataMember]
		public string ValeurEntree { get; set; }

		/// <summary>
		/// Code voulu après l'import.
		/// </summary>
		[DataMember]
		public string ValeurSortie { get; set; }
	}
}

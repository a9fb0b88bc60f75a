/*
 * Collaborator summary used by the enterprise contract: id, code, title, names, CoordonneesV3
 * contact details, and free-text strings for function, level and category.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[DataContract]
	public class DPCollaborateurV3
	{
		[DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public string Code { get; set; }
		[DataMember]
		public string Titre { get; set; }
		[DataMember]
		public string Nom { get; set; }
		[DataMember]
		public string Prenom { get; set; }
		[DataMember]
		public CoordonneesV3 Coordonnees { get; set; }
		[DataMember]
		public string Fonction { get; set; }
		[DataMember]
		public string Niveau { get; set; }
		[DataMember]
		public string Categorie { get; set; }
	}
}

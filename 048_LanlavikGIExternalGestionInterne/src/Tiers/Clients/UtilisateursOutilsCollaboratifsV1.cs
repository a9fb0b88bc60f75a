using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	/// <summary>
	/// Property names are the wire names; one instance per user linked to the tiers, for both
	/// partners/contacts and staff lists.
	/// </summary>
	[DataContract]
	public class UtilisateursOutilsCollaboratifsV1
	{
		[DataMember]
		public Guid TiersId
		{
			get;
			set;
		}

		[DataMember]
		public Guid UtilisateurId
		{
			get;
			set;
		}

		[DataMember]
		public int Role
		{
			get;
			set;
		}

		[DataMember]
		public string Nom
		{
			get;
			set;
		}

		[DataMember]
		public string Prenom
		{
			get;
			set;
		}

		[DataMember]
		public string Email
		{
			get;
			set;
		}

		[DataMember]
		public LiensComptaCollaboratifV1 LienComptaCollaboratif
		{
			get;
			set;
		}

		[DataMember]
		public ApplicationV1 Applications
		{
			get;
			set;
		}

		[DataMember]
		public string Identifiant
		{
			get;
			set;
		}

		public UtilisateursOutilsCollaboratifsV1()
		{
		}
	}
}

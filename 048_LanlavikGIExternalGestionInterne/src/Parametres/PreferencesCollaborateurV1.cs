using Lanlavik.GI.External.GestionInterne.Parametres.Collaborateurs;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	[DataContract]
	public class PreferencesCollaborateurV1
	{
		[DataMember(Name="A")]
		public List<CompetenceV1> ListeCompetences
		{
			get;
			set;
		}

		[DataMember(Name="B")]
		public List<FonctionCollaborateurV1> ListeFonctions
		{
			get;
			set;
		}

		[DataMember(Name="C")]
		public List<ObjectifV1> ListeObjectifs
		{
			get;
			set;
		}

		[DataMember(Name="D")]
		public List<FluxRSSV1> ListeFlux
		{
			get;
			set;
		}

		/// <summary>
		/// GroupeV1 is serialized inline inside this list, so its property names are also part of
		/// this contract.
		/// </summary>
		[DataMember(Name="E")]
		public List<GroupeV1> ListeGroupes
		{
			get;
			set;
		}

		[DataMember(Name="F")]
		public List<SecteurV1> ListeSecteurs
		{
			get;
			set;
		}

		public PreferencesCollaborateurV1()
		{
		}
	}
}

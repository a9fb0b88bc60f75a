using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	/// <summary>
	/// Same Site/Groupe/Secteur visibility and label pairs as PreferencesGeneralesV1; keep them
	/// consistent.
	/// </summary>
	[DataContract]
	public class ParametresClassificationsV1
	{
		[DataMember]
		public bool SiteVisible
		{
			get;
			set;
		}

		[DataMember]
		public string SiteLibelle
		{
			get;
			set;
		}

		[DataMember]
		public bool GroupeVisible
		{
			get;
			set;
		}

		[DataMember]
		public string GroupeLibelle
		{
			get;
			set;
		}

		[DataMember]
		public bool SecteurVisible
		{
			get;
			set;
		}

		[DataMember]
		public string SecteurLibelle
		{
			get;
			set;
		}

		public ParametresClassificationsV1()
		{
		}
	}
}

using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	[DataContract]
	public class PreferencesGeneralesV1
	{
		[DataMember]
		public string ServeurIntegration
		{
			get;
			set;
		}

		[DataMember]
		public bool OptionComptaAffichee
		{
			get;
			set;
		}

		[DataMember]
		public bool GEDActivee
		{
			get;
			set;
		}

		[DataMember]
		public string AdresseWebGed
		{
			get;
			set;
		}

		[DataMember]
		public string EtiquetteBase
		{
			get;
			set;
		}

		[DataMember]
		public bool AutoriserCreationParamInexistant
		{
			get;
			set;
		}

		/// <summary>
		/// Duplicates ParametresClassificationsV1; both carry the same six settings under the same
		/// names.
		/// </summary>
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

		public PreferencesGeneralesV1()
		{
		}
	}
}

using System;
using System.Globalization;
using System.Runtime.Serialization;

using Lanlavik.ServiceModel;

namespace Lanlavik.ServiceModel.Description
{
	/// <summary>
	/// Données de contexte communes au client et au service : domaine, utilisateur, base de données, langue.
	/// </summary>
	[DataContract(Namespace = ContextBase.ContextNamespace)]
	public class ContextBase
	{
		/// <summary>
		/// Espace de noms des contrats de données de contexte
		/// </summary>
		public const string ContextNamespace = "http://schemas.lanlavik.fr/ServiceModel/Context";

		[DataMember(Name = "Language")]
		private string _languageName;

		[DataMember(Name = "RadicalApplication")]
		private string _radicalApplicationName;

		/// <summary>
		/// Identifiant du domaine courant
		/// </summary>
		[DataMember]
		public int DomainId { get; set; }

		/// <summary>
		/// Identifiant de l'utilisateur courant
		/// </summary>
		[DataMember]
		public string UserId { get; set; }

		/// <summary>
		/// Identifiant du client (licencié)
		/// </summary>
		[DataMember]
		public string ClientId { get; set; }

		/// <summary>
		/// Nom physique de la base de données
		/// </summary>
		[DataMember]
		public string DataBaseName { get; set; }

		/// <summary>
		/// Etiquette du jeu de données (base logique)
		/// </summary>
		[DataMember]
		public string DataSetLabel { get; set; }

		/// <summary>
		/// Pays de l'utilisateur
		/// </summary>
		[DataMember]
		public string Country { get; set; }

		/// <summary>
		/// Langue de l'utilisateur ; la culture d'interface du processus quand elle n'est pas renseignée
		/// </summary>
		public CultureInfo Language
		{
			get { return string.IsNullOrEmpty(_languageName) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(_languageName); }
			set { _languageName = value == null ? null : value.Name; }
		}

		/// <summary>
		/// Radical de l'application cliente, transmis avec le contexte
		/// </summary>
		protected virtual string RadicalApplicationName
		{
			get { return _radicalApplicationName; }
			set { _radicalApplicationName = value; }
		}

		/// <summary>
		/// Recopie dans ce contexte les données d'un autre contexte
		/// </summary>
		/// <param name="source">Contexte à recopier</param>
		public virtual void CopyFrom(ContextBase source)
		{
			Requires.NotNull(source, "source");
			DomainId = source.DomainId;
			UserId = source.UserId;
			ClientId = source.ClientId;
			DataBaseName = source.DataBaseName;
			DataSetLabel = source.DataSetLabel;
			Country = source.Country;
			_languageName = source._languageName;
			RadicalApplicationName = source.RadicalApplicationName;
		}

		/// <summary>
		/// Recopie les données de ce contexte dans un contexte externe (contrat versionné des services externes)
		/// </summary>
		/// <param name="externalContext">Contexte externe à renseigner</param>
		public virtual void CopyToExternalContext(ExternalContextBase externalContext)
		{
			Requires.NotNull(externalContext, "externalContext");
			externalContext.DomainId = DomainId;
			externalContext.UserId = UserId;
			externalContext.ClientId = ClientId;
			externalContext.DataSetLabel = DataSetLabel;
			externalContext.Language = _languageName;
		}

		/// <summary>
		/// Renseigne ce contexte à partir d'un contexte externe reçu par un service externe
		/// </summary>
		/// <param name="externalContext">Contexte externe reçu</param>
		public virtual void CopyFromExternalContext(ExternalContextBase externalContext)
		{
			Requires.NotNull(externalContext, "externalContext");
			DomainId = externalContext.DomainId;
			UserId = externalContext.UserId;
			ClientId = externalContext.ClientId;
			DataSetLabel = externalContext.DataSetLabel;
			_languageName = externalContext.Language;
		}
	}
}

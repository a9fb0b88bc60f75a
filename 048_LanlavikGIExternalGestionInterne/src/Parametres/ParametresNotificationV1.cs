using Lanlavik.Data.Messaging;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	[DataContract]
	public class ParametresNotificationV1
	{
		[DataMember]
		public string Nom
		{
			get;
			set;
		}

		[DataMember]
		public string EMail
		{
			get;
			set;
		}

		[DataMember]
		public string ServeurMail
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable so an unset port stays null instead of becoming 0.
		/// </summary>
		[DataMember]
		public int? Port
		{
			get;
			set;
		}

		[DataMember]
		public string NomUtilisateur
		{
			get;
			set;
		}

		/// <summary>
		/// Carried in plain text in the serialized message.
		/// </summary>
		[DataMember]
		public string MotDePasse
		{
			get;
			set;
		}

		[DataMember]
		public int? Delai
		{
			get;
			set;
		}

		/// <summary>
		/// Enum from Lanlavik.Data.Messaging; adding or renaming values there changes what this
		/// contract accepts.
		/// </summary>
		[DataMember]
		public SecurityType TypeSecurite
		{
			get;
			set;
		}

		public ParametresNotificationV1()
		{
		}
	}
}

using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	[DataContract]
	public class ParametresNotificationV2
	{
		/// <summary>
		/// Méthode d'envoi des emails de notification.
		/// </summary>
		[DataMember(Name="A")]
		public Lanlavik.GI.External.GestionInterne.Transverse.Enum.EnvoiMail MethodeEnvoiMail
		{
			get;
			set;
		}

		/// <summary>
		/// Only the member matching MethodeEnvoiMail is expected; the other is null and, with
		/// EmitDefaultValue=false, left out of the message.
		/// </summary>
		[DataMember(Name="B", EmitDefaultValue=false)]
		public ParametresNotificationV1 ParametresNotificationSMTP
		{
			get;
			set;
		}

		[DataMember(Name="C", EmitDefaultValue=false)]
		public ParametresNotificationTalsavexV1 ParametresNotificationTalsavex
		{
			get;
			set;
		}

		public ParametresNotificationV2()
		{
		}
	}
}

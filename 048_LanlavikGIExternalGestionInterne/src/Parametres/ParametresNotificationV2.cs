using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	[DataContract]
	public class ParametresNotificationV2
	{
		/// <summary>
		/// Plain int, so a missing value arrives as 0.
		/// </summary>
		[DataMember(Name="A")]
		public int MethodeEnvoiMail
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

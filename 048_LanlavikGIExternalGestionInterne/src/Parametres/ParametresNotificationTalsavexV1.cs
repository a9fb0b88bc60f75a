using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	/// <summary>
	/// Uses short wire names "A" and "B", unlike ParametresNotificationV1, whose property names are
	/// the wire names.
	/// </summary>
	[DataContract]
	public class ParametresNotificationTalsavexV1
	{
		[DataMember(Name="A")]
		public string Nom
		{
			get;
			set;
		}

		[DataMember(Name="B")]
		public string EMail
		{
			get;
			set;
		}

		public ParametresNotificationTalsavexV1()
		{
		}
	}
}

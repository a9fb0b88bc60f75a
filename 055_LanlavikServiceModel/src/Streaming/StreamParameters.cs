using System;
using System.IO;
using System.ServiceModel;

namespace Lanlavik.ServiceModel.Streaming
{
	/// <summary>
	/// Paramètres d'une opération de service qui reçoit un flux : le flux forme le corps du message, les autres
	/// données des classes dérivées en sont les entêtes.
	/// </summary>
	[Serializable]
	[MessageContract]
	public class StreamParameters : ParametersBase
	{
		/// <summary>
		/// Flux envoyé au service
		/// </summary>
		[MessageBodyMember(Order = 1)]
		public Stream InStream { get; set; }
	}
}

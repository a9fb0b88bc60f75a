using System;
using System.ServiceModel;

using Lanlavik.Data;

namespace Lanlavik.ServiceModel.Streaming
{
	/// <summary>
	/// Base des réponses des opérations de service en flux (streaming) : le résultat métier voyage en entête.
	/// </summary>
	[Serializable]
	[MessageContract]
	public class ResponseBase
	{
		/// <summary>
		/// Résultat métier de l'opération
		/// </summary>
		[MessageHeader]
		public BusinessResult Br { get; set; }
	}
}

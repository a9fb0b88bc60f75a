using System.ServiceModel;
using System.ServiceModel.Channels;

using Lanlavik.ServiceModel.Description;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Entêtes de message qui portent le contexte client d'un appel de service
	/// </summary>
	internal static class ContextHeaders
	{
		private const string ContextHeaderName = "ClientContext";
		private const string AccessTokenHeaderName = "AccessToken";

		/// <summary>
		/// Joint le contexte client aux entêtes d'une requête
		/// </summary>
		public static void Write(MessageHeaders headers, ClientContextBase clientContext)
		{
			if (clientContext == null || headers.FindHeader(ContextHeaderName, ContextBase.ContextNamespace) >= 0)
			{
				return;
			}
			// Seules les données communes sont envoyées, sous le type ContextBase que le service sait lire.
			ContextBase contexte = new ContextBase();
			contexte.CopyFrom(clientContext);
			headers.Add(MessageHeader.CreateHeader(ContextHeaderName, ContextBase.ContextNamespace, contexte));
			if (!string.IsNullOrEmpty(clientContext.AccessToken))
			{
				headers.Add(MessageHeader.CreateHeader(AccessTokenHeaderName, ContextBase.ContextNamespace, clientContext.AccessToken));
			}
		}

		/// <summary>
		/// Lit le contexte client joint à la requête en cours de traitement ; null hors d'un appel WCF ou sans contexte joint
		/// </summary>
		public static ContextBase Read(OperationContext operationContext)
		{
			if (operationContext == null)
			{
				return null;
			}
			int index = operationContext.IncomingMessageHeaders.FindHeader(ContextHeaderName, ContextBase.ContextNamespace);
			return index < 0 ? null : operationContext.IncomingMessageHeaders.GetHeader<ContextBase>(index);
		}
	}
}

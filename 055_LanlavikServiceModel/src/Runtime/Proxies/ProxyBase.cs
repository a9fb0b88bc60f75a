namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Réglages communs à tous les proxies et adaptateurs générés (<see cref="ProxyBase{T}"/>)
	/// </summary>
	public abstract class ProxyBase
	{
		/// <summary>
		/// Indique si les canaux NetTcp sont fermés après chaque appel plutôt que gardés ouverts entre les appels
		/// </summary>
		public static bool CloseNetTcpChannelsAfterCall { get; set; }
	}
}

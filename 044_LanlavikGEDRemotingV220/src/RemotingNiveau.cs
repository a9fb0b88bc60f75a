namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	/// Notions de maintenance @UAS.
	/// Attention la notion de <c>None</c> n'est pas fournie.
	/// </summary>
	public enum RemotingNiveau
	{
		/// <summary>
		/// Objet "étalon" saisi par le service support.
		/// </summary>
		Etalon = 0,
		
		/// <summary>
		/// Objet "standard" à destination du client.
		/// </summary>
		Standard = 1,

		/// <summary>
		/// Objet "application" propre au client.
		/// </summary>
		Application = 2
	}
}

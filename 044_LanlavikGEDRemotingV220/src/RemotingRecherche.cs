namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	/// Type de recherche à effectuer.
	/// </summary>
	public enum RemotingRecherche
	{
		/// <summary>
		/// Aucune recherche.
		/// </summary>
		Aucun
	}
}

namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	/// Types de mot de passe.
	/// </summary>
	public enum RemotingTypeMotDePasse
	{
		/// <summary>
		/// Mot de passe <i>crypté</i>.
		/// </summary>
		Crypte = 0,
		
		/// <summary>
		/// Mot de passe <i>en clair</i>.
		/// </summary>
		Clair = 1,

		/// <summary>
		/// Mot de passe <i>encodé</i>.
		/// </summary>
		Encode = 2
	}
}

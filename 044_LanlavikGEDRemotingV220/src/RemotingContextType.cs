namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	/// Types de contexte d'exécution.
	/// </summary>
	internal enum RemotingContextType
	{
		/// <summary>
		/// Contexte par défaut.
		/// </summary>
		Default = 0,
		
		/// <summary>
		/// Contexte ligne de commande.
		/// </summary>
		CommandLine = 1
	}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH
{
	/// <summary>
	/// Source of setup for this kind of company file: a saved backup or user settings.
	/// </summary>
	public enum ModeInitialisationDossierFah
	{
		SauvegardePFI,
		ParametrageUtilisateur,

		/// <summary>
		/// Restauration d'une sauvegarde : même valeur que SauvegardePFI.
		/// </summary>
		Miniature = SauvegardePFI,

		/// <summary>
		/// Saisie manuelle dans l'assistant : même valeur que ParametrageUtilisateur.
		/// </summary>
		AssistantInitialisationManuel = ParametrageUtilisateur
	}

	public enum ModeInitialisationNouveauClientDossierFah
	{
		NouveauClient,
		ClientExistant,

		/// <summary>
		/// Initialisation synchrone, sans choix du nouveau client.
		/// </summary>
		InitialisationSynchrone
	}
}

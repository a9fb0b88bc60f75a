namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH
{
	/// <summary>
	/// Source of setup for this kind of company file: a saved backup or user settings.
	/// </summary>
	public enum ModeInitialisationDossierFah
	{
		SauvegardePFI,
		ParametrageUtilisateur
	}

	public enum ModeInitialisationNouveauClientDossierFah
	{
		NouveauClient,
		ClientExistant
	}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.Enumerations
{
	/// <summary>
	/// Whether a new company file starts from a base file or from a template.
	/// </summary>
	public enum ModeInitialisationDossier
	{
		DossierBase,
		Modele,

		/// <summary>
		/// Création du dossier à partir d'un dossier de base : même valeur que DossierBase.
		/// </summary>
		CreationDossier = DossierBase
	}
}

namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	/// Action à effectuer sur les fichiers d'un lieu de classement suivant sa nature.
	/// </summary>
	public enum RemotingActionFichier
	{
		/// <summary>
		/// Les documents sont copiés, le fichier reste au même endroit. C'est le comportement par défaut.
		/// </summary>
		Copier,

		/// <summary>
		/// Les documents sont copiés si leur date du moment de l'exécution est différente de la date du moment du dernier classement.
		/// </summary>
		CopierDifferentiel,

		/// <summary>
		/// Le fichier est déplacé (le document est copié puis supprimé).
		/// </summary>
		Deplacer,
		
		/// <summary>
		/// Les documents sont déplacés (copiés puis supprimés) si leur date du moment de l'exécution est différente de la date du moment du dernier classement.
		/// </summary>
		DeplacerDifferentiel,

		/// <summary>
		/// Les documents sont copiés dans un sous-dossier du lieu de classement à classer.
		/// </summary>
		Dupliquer,

		/// <summary>
		/// Les documents sont copiés dans un sous-dossier du lieu de classement à classer si leur date du moment de l'exécution est différente de la date du moment du dernier classement.
		/// </summary>
		DupliquerDifferentiel
	}
}

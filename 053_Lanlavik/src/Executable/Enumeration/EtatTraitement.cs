namespace Lanlavik.Executable.Enumeration
{
	/// <summary>
	/// État d'avancement d'un traitement exécutable.
	/// </summary>
	public enum EtatTraitement
	{
		/// <summary>
		/// Le traitement n'a pas commencé.
		/// </summary>
		EnAttente,
		/// <summary>
		/// Le traitement est en cours.
		/// </summary>
		EnCours,
		/// <summary>
		/// Le traitement est terminé.
		/// </summary>
		Termine,
		/// <summary>
		/// Le traitement a été annulé.
		/// </summary>
		Annule,
		/// <summary>
		/// Le traitement s'est arrêté sur une erreur.
		/// </summary>
		Erreur,
	}
}

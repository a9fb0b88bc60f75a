namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
	/// <summary>
	/// Valeur de désactivation de la préférence de saisie des totaux de contrôle
	/// (nombre d'écritures et montant total) du tableau d'écritures.
	/// </summary>
	public enum InactifSaisieTotauxControlePourRepriseDonnees
	{
		/// <summary>
		/// Saisie inactive pour la reprise des données
		/// </summary>
		SaisieInactifPourRepriseDonnees
	}
}

namespace Lanlavik.Windows
{
	/// <summary>
	/// Résultat d'une boîte de dialogue ou d'un formulaire affiché de manière modale.
	/// </summary>
	public enum DialogResult
	{
		/// <summary>
		/// Aucun résultat : la fenêtre est encore ouverte ou a été fermée sans choix.
		/// </summary>
		None = 0,

		/// <summary>
		/// OK
		/// </summary>
		OK,

		/// <summary>
		/// Annuler
		/// </summary>
		Cancel,

		/// <summary>
		/// Oui
		/// </summary>
		Yes,

		/// <summary>
		/// Non
		/// </summary>
		No,

		/// <summary>
		/// Abandonner
		/// </summary>
		Abort,

		/// <summary>
		/// Réessayer
		/// </summary>
		Retry,

		/// <summary>
		/// Ignorer
		/// </summary>
		Ignore,

		/// <summary>
		/// Appliquer
		/// </summary>
		Apply,

		/// <summary>
		/// Bouton personnalisé 1
		/// </summary>
		Custom1,

		/// <summary>
		/// Bouton personnalisé 2
		/// </summary>
		Custom2,

		/// <summary>
		/// Bouton personnalisé 3
		/// </summary>
		Custom3,

		/// <summary>
		/// Bouton personnalisé 4
		/// </summary>
		Custom4,

		/// <summary>
		/// Bouton personnalisé 5
		/// </summary>
		Custom5,

		/// <summary>
		/// Plus d'informations
		/// </summary>
		MoreInformation,

		/// <summary>
		/// Recharger
		/// </summary>
		Reload,

		/// <summary>
		/// Revenir à l'état précédent
		/// </summary>
		Revert,

		/// <summary>
		/// Commande annulée
		/// </summary>
		CommandCancel,

		/// <summary>
		/// Bouton de personnalisation 1
		/// </summary>
		CustomizationButton1
	}
}

namespace Lanlavik.Windows
{
	/// <summary>
	/// Niveau de rafraîchissement de la mise en forme d'un formulaire (<see cref="UIFormatStateManager.RefreshFormatState"/>).
	/// </summary>
	public enum FormatStateRefreshLevel
	{
		/// <summary>
		/// Recharge la mise en forme enregistrée, puis l'applique.
		/// </summary>
		RefreshWithReLoadFormat,

		/// <summary>
		/// Réapplique la mise en forme courante, sans la recharger.
		/// </summary>
		RefreshWithOutReLoadFormat
	}
}

namespace Lanlavik.Windows
{
	/// <summary>
	/// Mode d'enregistrement de la mise en forme d'un formulaire.
	/// </summary>
	public enum FormatStateSaveMode
	{
		/// <summary>
		/// Enregistrement standard de la mise en forme.
		/// </summary>
		Standard
	}
}

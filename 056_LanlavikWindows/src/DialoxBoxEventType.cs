namespace Lanlavik.Windows
{
	/// <summary>
	/// Type de boîte de dialogue journalisée par <see cref="DialogBoxEvent"/>.
	/// </summary>
	public enum DialoxBoxEventType
	{
		/// <summary>
		/// Demande de confirmation.
		/// </summary>
		Confirm,

		/// <summary>
		/// Erreur.
		/// </summary>
		Error,

		/// <summary>
		/// Erreur critique.
		/// </summary>
		ShowCriticalError,

		/// <summary>
		/// Avertissement.
		/// </summary>
		Warning,

		/// <summary>
		/// Avertissement d'abandon des modifications.
		/// </summary>
		ShowCancelingWarning,

		/// <summary>
		/// Avertissement de suppression.
		/// </summary>
		ShowDeletingWarning,

		/// <summary>
		/// Demande d'application des modifications.
		/// </summary>
		ShowApplyUpdates,

		/// <summary>
		/// Message.
		/// </summary>
		ShowMessage,

		/// <summary>
		/// Information.
		/// </summary>
		ShowInformation,

		/// <summary>
		/// Confirmation d'enregistrement.
		/// </summary>
		ShowSaved
	}
}

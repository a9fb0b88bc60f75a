/*
 * Keeps one shared description object for IAuditeurClientDataProvider and lets callers apply it to
 * another description through TranslateFor.
 */
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.AuditeurClient
{
	/// <summary>
	/// Classe utilisée pour la description du contrat d'interface IAuditeurClientDataProvider
	/// </summary>
	public static class AuditeurClientDataProviderHelper
	{
		/// <summary>
		/// Static readonly, so every caller shares this one instance.
		/// </summary>
		public static readonly RefObjectDescription<IAuditeurClientDataProvider> AudtieurClientDataProviderHelperDescription = new RefObjectDescription<IAuditeurClientDataProvider>();

		/// <summary>
		/// Forwards the given description to the shared instance's TranslateFor, with no null check
		/// here.
		/// </summary>
		public static void RegisterAuditeurClientDataProviderHelper(IObjectDescription description)
		{
			AudtieurClientDataProviderHelperDescription.TranslateFor(description);
		}
	}
}

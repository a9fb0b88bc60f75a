/*
 * Lazily creates one application-scoped description on first read and returns that same cached
 * instance afterwards. Modules pass it to InstanceFor to get the shared notifier that raises
 * dependent document-view events.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne
{
	public static class VisualisationDocEnLigneDependantUINotifier
	{
		private static ObjectDescription<UINotifier<VisualisationDocEnLigneDependantEventArgs>> _description;

		public static ObjectDescription<UINotifier<VisualisationDocEnLigneDependantEventArgs>> Description
		{
			get
			{
				if (VisualisationDocEnLigneDependantUINotifier._description == null)
				{
					VisualisationDocEnLigneDependantUINotifier._description = new ObjectDescription<UINotifier<VisualisationDocEnLigneDependantEventArgs>>(ObjectScope.Application);
				}
				return VisualisationDocEnLigneDependantUINotifier._description;
			}
		}
	}
}

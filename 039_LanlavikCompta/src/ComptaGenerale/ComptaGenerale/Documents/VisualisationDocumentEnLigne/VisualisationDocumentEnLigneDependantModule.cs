/*
 * Adapts the document viewer for a dependent window: detaching is refused, closing is always
 * allowed, and the title comes from a dedicated rule. Its notification override replaces the base
 * behaviour and subscribes to the application-scoped notifier.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne
{
	public class VisualisationDocumentEnLigneDependantModule : VisualisationDocumentEnLigneModule
	{
		protected override bool EstDetachementDocumentAutorise()
		{
			return false;
		}

		protected override string ObtenirTitreFenetre()
		{
			return VisualisationDocumentRules.DonnerTitreFenetreDocEnLigneDependant();
		}

		public override bool EstFermetureFenetreAutorisee()
		{
			return true;
		}

		protected override void ReagirNotificationVisualisationDocument()
		{
			// Each notification raised through this shared notifier reaches the handler below.
			base.InstanceFor<UINotifier<VisualisationDocEnLigneDependantEventArgs>>(VisualisationDocEnLigneDependantUINotifier.Description).Notified += new EventHandler<VisualisationDocEnLigneDependantEventArgs>(this.VisualisationDocumentEnLigneModule_Notified);
		}

		private void VisualisationDocumentEnLigneModule_Notified(object sender, VisualisationDocEnLigneDependantEventArgs e)
		{
			base.Contexte.DomaineId = e.DomaineId;
			base.Contexte.DossierId = e.DossierId;
			base.Contexte.EntiteId = e.EntiteId;
			base.Contexte.PeriodeId = e.PeriodeId;
			base.Contexte.TypeAssociation = e.TypeAssociation;
			base.Contexte.ModuleAppelant = e.ModuleAppelant;
			// Runs only after every context field has been overwritten, so the reload uses the new
			// domain, folder, entity and period and lands on the first document.
			base.ChargerListeDocumentEtDeplacementPremierDocument();
		}
	}
}

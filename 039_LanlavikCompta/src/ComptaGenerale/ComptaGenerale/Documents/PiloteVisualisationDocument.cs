/*
 * Sends a request to view the documents attached to a dossier, entity and period to one of two
 * viewers. VisualiserDocument does nothing when the "inifile" command-line value marks a
 * window-opening test. Otherwise VisualisationDocumentRules decides between the online viewer and
 * the GED viewer, using the operating mode, the online-management flag and EstModeFAH. Both paths
 * build a context with the three ids, a domain id read from the shared ObjectContext, and a
 * location from GEDHelper.DonnerEmplacement. Each path opens a window only when all three ids are
 * non-empty.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.FormProxy;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Progiciel.Windows;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    public static class PiloteVisualisationDocument
    {
        /// <summary>
        /// Shared by every call in the process. ContexteInstance creates it on first use and never
        /// replaces it, so both viewers read IdDomaine from the same context.
        /// </summary>
        private static ObjectContext _contexte;

        private static ObjectContext ContexteInstance
        {
            get
            {
                if (_contexte == null)
                {
                    _contexte = new ObjectContext();
                }

                return _contexte;
            }
        }

        public static void VisualiserDocument(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation, GEDModuleAppelant moduleAppelant, bool estGestionDocumentEnLigne, InfosEmplacementDocumentsGed cheminGed, ModeVisualisationDocument modeVisualisation)
        {
            // The flag value is read again on each call, so a test run skips both viewers every
            // time.
            if (VisualisationDocumentRules.EstTestOuvertureFenetre(CommandLineHelper.GetValueFlag("inifile", null)) == false)
            {
                if (VisualisationDocumentRules.EstVisualisationDocumentEnLigne(ApplicationHelper.ModeFonctionnement, estGestionDocumentEnLigne, ApplicationHelper.EstModeFAH))
                {
                    VisualiserDocumentEnLigne(dossierId, entiteId, periodeId, typeAssociation, moduleAppelant, modeVisualisation, cheminGed);
                }
                else
                {
                    VisualiserDocumentGed(dossierId, entiteId, periodeId, typeAssociation, moduleAppelant, estGestionDocumentEnLigne, cheminGed);
                }
            }
        }

		private static void VisualiserDocumentGed(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation, GEDModuleAppelant moduleAppelant, bool estGestionDocumentEnLigne, InfosEmplacementDocumentsGed cheminGed)
		{
			// In individual mode with EstModeFAH, the caller's cheminGed is replaced by a location
			// that sets only the general-accounting path. Both the check below and Chemin then use
			// this replacement.
			if (ApplicationHelper.EstModeFAH && ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
			{
				cheminGed = new InfosEmplacementDocumentsGed()
				{
					CheminEmplacementComptaGenerale = "CheminIndivFAH"
				};
			}

			// The location is required only when online management is off. In that case a null
			// cheminGed or an empty location shows a warning and opens nothing.
			if (estGestionDocumentEnLigne == false)
			{
				if (cheminGed == null || String.IsNullOrEmpty(GEDHelper.DonnerEmplacement(cheminGed, typeAssociation)))
				{
					DialogBox.Warning("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.MessageCheminsNonParametresConsultation");
					return;
				}
			}

			// If any of the three ids is empty, no window opens and no message is shown.
			if (!dossierId.IsNullOrEmpty() && !entiteId.IsNullOrEmpty() && !periodeId.IsNullOrEmpty())
			{
				UIFormProxy<VisualisationDocumentFormProxy>.Instance.OuvrirVisualisationDocument(new ContexteVisualisationDocument
				{
					EntiteId = entiteId,
					DomaineId = UIContextBase<EntreeComptaUIContext>.GetContext(ContexteInstance).IdDomaine,
					DossierId = dossierId,
					PeriodeId = periodeId,
					TypeAssociation = typeAssociation,
					Chemin = GEDHelper.DonnerEmplacement(cheminGed, typeAssociation),
					ModuleAppelant = moduleAppelant
				});
			}
		}

		private static void VisualiserDocumentEnLigne(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation, GEDModuleAppelant moduleAppelant, ModeVisualisationDocument modeVisualisation, InfosEmplacementDocumentsGed cheminGed)
		{
			// Same id guard as the GED path. Here no location check is made, and modeVisualisation
			// is passed on to choose how the form is shown.
			if (!dossierId.IsNullOrEmpty() && !entiteId.IsNullOrEmpty() && !periodeId.IsNullOrEmpty())
			{
				VisualisationDocEnLigneFormProxyManager.OuvrirVisualisationDocument(new ContexteVisualisationDocumentEnLigne
				{
					EntiteId = entiteId,
					DomaineId = UIContextBase<EntreeComptaUIContext>.GetContext(ContexteInstance).IdDomaine,
					DossierId = dossierId,
					PeriodeId = periodeId,
					TypeAssociation = typeAssociation,
					ModuleAppelant = moduleAppelant,
					ModeVisualisation = modeVisualisation,
					Chemin = GEDHelper.DonnerEmplacement(cheminGed, typeAssociation)
				});
			}
		}
	}
}

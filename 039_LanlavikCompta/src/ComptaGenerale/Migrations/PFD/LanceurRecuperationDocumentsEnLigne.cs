/*
 * Provides two commands that move online documents into PFD: one for the current dossier, one for
 * dossiers picked in a company lookup. The single-dossier path reads the current dossier from the
 * object context and works out its document location. That location is the stored GED path, or a
 * path built from its years when the stored one is missing, and the path is shown in a
 * confirmation. The multi-dossier path first collects the dossiers that do not use online document
 * management and excludes them from a multi-select lookup. It then loads the chosen dossiers and
 * confirms with their count. Both paths hand the dossier list to
 * OrchestrateurMigrationDocumentEnLigneUI.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public static class LanceurRecuperationDocumentsEnLigne
    {
        public static DelegateCommand CreerDelegateCommandRecupererDocumentsEnLigneDossier(Type commandOwnerType)
        {
            return new DelegateCommand(
                "RecupererDocumentsEnLigneDossierCommand", commandOwnerType,
                RecupererDocumentsEnLigneDossierCommand_Execute
            );
        }

        private static void RecupererDocumentsEnLigneDossierCommand_Execute(object parameter)
        {

            // A fresh ObjectContext is used to look up the ContextDossierCourant; when no dossier
            // is open, an error is shown and nothing else runs.
            Dossier dossierCourant = new Lanlavik.ComponentModel.ObjectContext().InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
            if (dossierCourant == null)
            {
                DialogBox.Error("Migration.PFD.RecuperationDocumentsEnLigne.ErreurDossierCourant");
                return;
            }

            BusinessResult business = new BusinessResult();

            BusinessResult<string> result = ObtenirEmplacementDocument(dossierCourant);
            business.Merge(result);

            // The confirmation appears only when a location was found, and its message receives
            // that path as its sole argument. If the user declines, nothing is migrated.
            if (business.IsSuccess && DialogBox.Confirm("Migration.PFD.RecuperationDocumentsEnLigne.ConfirmerRecuperationDossierCourant", [result.Value]) == System.Windows.MessageBoxResult.OK)
            {
                BusinessResult businessMigration =
                    new OrchestrateurMigrationDocumentEnLigneUI().LancerMigration(new List<Dossier> { dossierCourant });
                business.Merge(businessMigration);
            }
        }

        /// <summary>
        /// On success the location is in Value. When neither the stored path nor a built one is
        /// available, an error dialog is shown here and a failed or empty result is returned.
        /// </summary>
        private static BusinessResult<string> ObtenirEmplacementDocument(Dossier dossier)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            // When the dossier has no default entry year id, the empty Guid is passed to the
            // lookup.
            BusinessResult<InfosEmplacementDocumentsGed> infosEmplacementDocument =
                GEDHelper.ObtenirEmplacementDocumentsGed(dossier.ExoDefaultSaisieId ?? default);
            result.Merge(infosEmplacementDocument);

            // If the stored location lookup fails or gives a blank path, a path is built from the
            // company's years instead. Errors from the lookup are dropped, so only the built path
            // decides whether the result succeeds.
            if (!result.IsSuccess || string.IsNullOrWhiteSpace(infosEmplacementDocument.Value?.CheminEmplacementComptaGenerale))
            {
                BusinessResult<string> cheminDocumentGenere =
                    LanceurRecuperationDocumentEnLigneRules.CreerCheminEmplacementDocument(new FournisseurDonneesExercicesUI(), dossier);
                result = new BusinessResult<string>();
                result.Merge(cheminDocumentGenere);                
                // The error dialog is shown when building the path fails or produces an empty
                // path.
                if (result.IsSuccess && cheminDocumentGenere.Value.IsNotNullOrEmpty())
                {
                    result.Value = cheminDocumentGenere.Value;
                }
                else
                {
                    DialogBox.Error("Migration.PFD.RecuperationDocumentsEnLigne.ErreurEmplacementDocumentsGed");
                }
            }
            else
            {
                // The lookup succeeded with a non-blank path, so the stored path is used as is.
                result.Value = infosEmplacementDocument.Value.CheminEmplacementComptaGenerale;
            }
            return result;
        }

        public static DelegateCommand CreerDelegateCommandRecupererDocumentsEnLigneMultiDossier(Type commandOwnerType)
        {
            return new DelegateCommand(
                "RecupererDocumentsEnLigneMultiDossierCommand", commandOwnerType,
                RecupererDocumentsEnLigneMultiDossierCommand_Execute
            );
        }
        private static void RecupererDocumentsEnLigneMultiDossierCommand_Execute(object parameter)
        {
            BusinessResult business = new BusinessResult();

            // An empty list, as returned when the lookup is cancelled, means there is nothing to
            // do.
            List<Guid> listeIdDossier = OuvrirListeEntreprise();
            if (listeIdDossier.Any())
            {
                BusinessResult<List<Dossier>> resultChargerDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerListeDossierParId(listeIdDossier);
                if (resultChargerDossier.IsSuccessAndNotNull && resultChargerDossier.Value.Any())
                {
                    // The message receives the number of dossiers actually loaded, which is not
                    // necessarily the number of ids selected.
                    if (DialogBox.Confirm("Migration.PFD.RecuperationDocumentsEnLigne.ConfirmerRecuperationMultiDossier", [resultChargerDossier.Value.Count]) == System.Windows.MessageBoxResult.OK)
                    {
                        business.Merge(
                            new OrchestrateurMigrationDocumentEnLigneUI().LancerMigration(resultChargerDossier.Value)
                        );
                    }
                }
            }
        }

        private static List<Guid> OuvrirListeEntreprise()
        {
            // A wait status is shown while the preferences of every dossier are read before the
            // lookup opens.
            Wait.ShowWaitStatus();
            List<Guid> listeIdDossierAExclure = ObtenirDossiersSansDocumentsEnLigne();
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
            helper.IsMultiSelection = true;

            // The handler configures the lookup's filter when its module initializes. It restricts
            // the list to GestionDocumentsEnLigne dossiers, removes the precomputed ids, and turns
            // on paging, the version column and Excel copy.
            UILookupModuleBase<
                ChoixEntrepriseLookupModule,
                EntiteChoixEntreprise,
                EntiteChoixEntrepriseView,
                Guid,
                ChoixEntrepriseFiltre,
                ChoixEntrepriseFiltreView
            >.LookupEvents[helper].Initialize +=
                delegate(object sender,
                         InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre>
                             filtreLookup)
                {
                    filtreLookup.Params.TypeDossierACharger = TypeDossierChoixEntreprise.GestionDocumentsEnLigne;
                    filtreLookup.Params.AfficherColonneVersion = true;
                    filtreLookup.Params.AutoriserSelectionExterne = true;
                    filtreLookup.Params.AfficherCopieVersExcel = true;
                    filtreLookup.Params.GererPagination = true;
                    filtreLookup.Params.AfficherFiltreDossierLieesAuCollaboratif = true;
                    filtreLookup.Params.ListeAExclure = listeIdDossierAExclure;
                };
            
            if (helper.ShowDialog() == DialogResult.OK)
            {
                // The lookup returns untyped keys, which are cast to the dossier Guid ids.
                return helper.SelectedKeys.Cast<Guid>().ToList();
            }
            // A cancelled or closed lookup yields an empty list.
            return [];
        }

        /// <summary>
        /// Loads every dossier at maximum content level and reads the general preferences summary
        /// of each one. A dossier is listed when its preferences cannot be loaded or do not enable
        /// online document management. If listing the dossiers fails, the list stays empty and
        /// nothing is excluded.
        /// </summary>
        private static List<Guid> ObtenirDossiersSansDocumentsEnLigne()
        {
            List<Guid> idDossiersSansDocumentsEnLigne = new();
            PrefGeneraleDataProvider prefGeneraleDataProvider =
                new Lanlavik.ComponentModel.ObjectContext().InstanceFor<PrefGeneraleDataProvider>(
                    PrefGeneraleDataProvider.Description
                );
            BusinessResult<List<Dossier>> resultChargerDossier =
                ServiceProviderHelper<IDossierService>.Instance.ListerDossiers(null, DossierRules.NiveauContenuMaximum);
            if (resultChargerDossier.IsSuccessAndNotNull)
            {
                foreach (var idDossier in resultChargerDossier.Value.Select(dossier => dossier.Id))
                {
                    BusinessResult<CO_PrefGenerale> businessResultPaeferencesDossierCourant =
                        prefGeneraleDataProvider.ChargerSynthese(idDossier);
                    if (!businessResultPaeferencesDossierCourant.IsSuccessAndNotNull ||
                        !DocumentRules.EstGestionDocumentEnLigne(businessResultPaeferencesDossierCourant.Value))
                    {
                        idDossiersSansDocumentsEnLigne.Add(idDossier);
                    }
                }
            }

            return idDossiersSansDocumentsEnLigne;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.MigrationVersWeb.Immobilisations;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System.Windows;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.SPA;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{
    /// <summary>
    /// Lanceur de la migration des immobilisations vers la version Web.
    /// </summary>
    public static class LanceurMigrationImmobilisationsVersWeb
    {
        static readonly ObjectContext context = new ObjectContext(null);

        private static ConnecteurReferentielWeb _connecteurReferentielWeb = null;

        private static bool estTraitementEnCours = false;

        /// <summary>
        /// Créer delegate command dll.
        /// </summary>
        /// <param name="commandOwnerType">Type propriétaire de la commande.</param>
        /// <returns>Delegate command défini en spécifiant une action à exécuter et un contrôle de disponibilité.</returns>
        public static DelegateCommand CreerDelegateCommandLancementMigrationImmobilisationsVersWeb(Type commandOwnerType)
        {
            return new DelegateCommand("LancementMigrationImmobilisationsVersWebCommandCanExecute", commandOwnerType, LancementMigrationImmobilisationsVersWebCommandExecuted, LancementMigrationImmobilisationsVersWebCommandCanExecute);
        }

        /// <summary>
        /// Lancement de la migration des immobilisations vers la version Web.
        /// </summary>
        /// <param name="parameter">Paramètre non utilisé.</param>
        private static void LancementMigrationImmobilisationsVersWebCommandExecuted(object parameter)
        {
            BusinessResult brRetour = new BusinessResult();
            //Contrôle si l'export et l'import se sont correctement déroulés.
            BusinessResult<System.Boolean> brEstMigrationImmobilisationsPossible = EstMigrationImmobilisationsPossible();
            brRetour.Merge(brEstMigrationImmobilisationsPossible);
            // The cached referential connector is dropped on every run, so the one built later in
            // this run uses this run's ApiConnectManager instead of the one from a previous run.
            _connecteurReferentielWeb = null;

            if (brRetour.IsSuccess && brEstMigrationImmobilisationsPossible.Value)
            {
                //Création de l'apiConnect.
                FournisseurProprietesConnexionImmobilisationsWeb fournisseurProprietesConnexion = new FournisseurProprietesConnexionImmobilisationsWeb();
                BusinessResult brInitApiConnect = fournisseurProprietesConnexion.InitialiserAccountingFileId();
                brRetour.Merge(brInitApiConnect);

                //Récupère l'accountingfileId pour savoir si la migration est déjà faite.
                BusinessResult<Guid?> brObtenirAccountingFileId = null;

                if (brRetour.IsSuccess)
                {
                    brObtenirAccountingFileId = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                    // The file id is read from the local record first. The referential migration
                    // does not block the flow, so a failed earlier run may have registered the id
                    // only on the web side. The referential connector is then asked before the
                    // asset migration is treated as never done.
                    if (!brObtenirAccountingFileId.IsSuccessAndNotNull)
                    {
                        //Etant donné que le résultat de la migration du référentiel est non bloquante il faut vérifier si la récupération ne s'est ps faite au niveau du référentiel.
                        brObtenirAccountingFileId.MergeAll(ObtenirConnecteurReferentielWeb(fournisseurProprietesConnexion.ApiConnectManager).ObtenirAccountingFileId(context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DomaineId, context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Code).Result);
                    }

                    brRetour.Merge(brObtenirAccountingFileId);
                }

                //Migration du référentiel
                BusinessResult<Boolean> brMigrerReferentielImmobilisation = null;
                if (brRetour.IsSuccess && brObtenirAccountingFileId != null)
                {
                    // The update flag is true when an accounting file id already exists. In that
                    // case the referential is updated rather than created.
                    brMigrerReferentielImmobilisation = MigrerReferentielImmobilisation(brObtenirAccountingFileId.Value.HasValue, fournisseurProprietesConnexion.ApiConnectManager, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                    brRetour.Merge(brMigrerReferentielImmobilisation);
                }

                //Migration des immobilisations
                if (brRetour.IsSuccess && brMigrerReferentielImmobilisation != null && brMigrerReferentielImmobilisation.Value && brObtenirAccountingFileId != null)
                {
                    // The assets themselves are migrated only when no accounting file id was
                    // found. When an id exists, the migration is skipped and the existing id is
                    // used to open the web module.
                    if (!brObtenirAccountingFileId.Value.HasValue)
                    {
                        // The result is replaced by the id read after the migration, so the step
                        // that launches the module below sees the newly created id.
                        brObtenirAccountingFileId = MigrerImmobilisationsVersWeb(fournisseurProprietesConnexion.ApiConnectManager);
                        brRetour.Merge(brObtenirAccountingFileId);
                    }
                }

                //Lancement SPA
                if (brRetour.IsSuccess && brObtenirAccountingFileId != null)
                {
                    // The web module is opened only with a known accounting file id. If the
                    // migration ran but no id could be read, nothing is opened.
                    if (brObtenirAccountingFileId.Value.HasValue)
                    {
                        brRetour.Merge(LancerModuleImmobilisation(fournisseurProprietesConnexion.ApiConnectManager, context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant, brObtenirAccountingFileId.Value.Value));
                    }
                }
            }

            // Every violation collected along the way is shown once, at the end, whichever step
            // stopped the flow.
            UIBusinessResultHelper.ShowViolations(brRetour, false);
        }

        private static BusinessResult<Guid?> MigrerImmobilisationsVersWeb(IApiConnectManager apiConnectManager)
        {
            BusinessResult<Guid?> brRetour = new BusinessResult<Guid?>();
            // The flag disables the command through CanExecute while the blocking migration runs.
            // The finally block always resets it and the cursor, even when an exception is thrown.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            estTraitementEnCours = true;
            try
            {
                Dossier dossier = context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;

                //Lancement de la migration des immobilisations.
                BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> brMigrerImmobilisationsVersWeb = MigrateurImmobilisationsVersWeb.MigrerImmobilisationsVersWeb(apiConnectManager, dossier);
                brRetour.Merge(brMigrerImmobilisationsVersWeb);

                //Récupération de l'accountingFileId
                if (brRetour.IsSuccess)
                {
                    // This assignment replaces the result instead of merging into it. From here on
                    // brRetour carries the id stored after the migration, not the migration's own
                    // messages.
                    brRetour = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                }

                if (brRetour.IsSuccess)
                {
                    // The report is shown only when the migration returned one and the id now
                    // exists. A migration that produced no id shows no report, and the caller then
                    // skips opening the module.
                    if (brMigrerImmobilisationsVersWeb?.Value != null)
                    {
                        if (brRetour.Value.HasValue)
                        {
                            TreatmentDetailForm.ShowDialog(
                                                   new TreatmentDetailParameters
                                                   {
                                                       TreatmentReport = brMigrerImmobilisationsVersWeb.Value,
                                                   });
                        }
                    }
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                estTraitementEnCours = false;
            }

            return brRetour;
        }

        private static BusinessResult LancerModuleImmobilisation(IApiConnectManager apiConnectManager, Dossier dossier, Guid accountingFileId)
        {
            BusinessResult brRetour = new BusinessResult();

            //Récupérer l'id de l'exercice web
            BusinessResult<Guid?> brApiMigration = ObtenirIdentifiantWebExercice(apiConnectManager, dossier);
            brRetour.Merge(brApiMigration);

            //Lancer le module des immobilisations
            if (brRetour.IsSuccess)
            {
                // If no web accounting period matches the current fiscal year, no error is added
                // and the module is simply not opened.
                if (brApiMigration.Value.HasValue)
                {
                    var spa = new ConnecteurSPAImmobilisationWeb(apiConnectManager, ClientContext.Current.InstalledLicence);
                    spa.LancerModuleImmobilisationWeb(accountingFileId.ToString(), brApiMigration.Value.ToString());
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Retourner l'id de l'exercice sur le web correspondant à la migration sur web.
        /// </summary>
        ///<param name="apiConnectManager">Connecteur de l'API.</param>
        /// <param name="dossier">Dossier.</param>
        /// <returns>le BusinessResult.</returns>
        private static BusinessResult<Guid?> ObtenirIdentifiantWebExercice(IApiConnectManager apiConnectManager, Dossier dossier)
        {
            BusinessResult<Guid?> brRetour = new BusinessResult<Guid?>();

            BusinessResult<Exercice> brExerciceCourant = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossier.Id, dossier.ExoDefaultSaisieId.GetValueOrDefault());
            brRetour.Merge(brExerciceCourant);

            if (brExerciceCourant.IsSuccessAndNotNull)
            {
                // The call runs on the thread pool and is awaited synchronously. Blocking directly
                // on the UI thread would let the await try to resume on that same blocked context.
                Task.Run(async () =>
                {
                    // Récupérer l'ID de l'exercice via l'API web
                    BusinessResult<Guid?> brObtenirAccountingPeriodId = await new ConnecteurReferentielWeb(apiConnectManager, ClientContext.Current.InstalledLicence).ObtenirAccountingPeriodId(brExerciceCourant.Value.DtDeb, brExerciceCourant.Value.DtFin);
                    // The merge happens inside the task, but it finishes before GetResult returns.
                    // brRetour therefore holds the period id by the time it is returned.
                    brRetour.MergeAll(brObtenirAccountingPeriodId);
                }).GetAwaiter().GetResult();
            }

            return brRetour;
        }

        private static BusinessResult<bool> EstMigrationImmobilisationsPossible()
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            TypeDossierTransfert? etatTransfert = null;
            // When the file has no DossierEntreprise, a null transfer state is passed on, and the
            // rules decide whether that state is compatible.
            if (context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DossierEntreprise != null)
            {
                etatTransfert = context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DossierEntreprise.EtatDossierTransfPS;
            }
            // Contrôle si le dossier se trouve dans un état valide pour la migration des immobilisations.
            string messageInstanceType = MigrateurImmobilisationsParadoxVersWebRules.EstEtatDossierCompatiblePourMigration(etatTransfert);

            // A non-empty message means the transfer state forbids migration. br.Value keeps its
            // default of false and no violation is added, so the caller stops silently after the
            // dialog.
            if (!String.IsNullOrEmpty(messageInstanceType))
            {
                // Affiche les popups d'erreurs.
                DialogBox.ShowInformation(
                            Lanlavik.ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageMigrationImpossible", messageInstanceType),
                            System.Windows.MessageBoxButton.OK);
            }
            else
            {
                // On vérifie que les exercices d'immobilisation soient bien pas clos
                BusinessResult<bool> brExisteExerciceImmoClos = EstExerciceSansImmobilisationClos();
                br.Merge(brExisteExerciceImmoClos);
                // The value comes from the closed-year check. False blocks the migration even when
                // that check added no violation.
                br.Value = brExisteExerciceImmoClos.Value;
            }

            return br;
        }

        /// <summary>
        /// Contrôle si l'accountingfileId est enregistré pour le dossier.
        /// </summary>
        /// <returns>Boolean si l'id est trouvé ou non.</returns>
        private static BusinessResult<bool> ExisteMigrationWebModuleImmobilisation()
        {
            // The default is false, so any failure or missing id reads as "not migrated".
            BusinessResult<bool> retour = new BusinessResult<bool> { Value = false };
            BusinessResult<Guid?> valeurRetour = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            retour.Merge(valeurRetour);

            if (valeurRetour.IsSuccessAndNotNull)
            {
                retour.Value = true;
            }

            return retour;
        }

        /// <summary>
        /// Contrôle si un exercice est clos en immobilisation
        /// et propose de le décloturer à l'aide d'un message d'avertissement.
        /// </summary>
        /// <returns>Résultat de l'opération.</returns>
        private static BusinessResult<System.Boolean> EstExerciceSansImmobilisationClos()
        {
            // The default is true: with no fixed-asset-closed fiscal year among the open ones,
            // migration may go on.
            BusinessResult<System.Boolean> brRetour = new BusinessResult<Boolean> { Value = true };

            // On récupère les exercices ouverts.
            BusinessResult<List<Exercice>> listOuvert = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExerciceOuvert(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            brRetour.Merge(listOuvert);

            // Contrôle si un exercice est clos en immobilisation.
            Exercice exerciceImmoClos = MigrateurImmobilisationsParadoxVersWebRules.ExisteExerciceImmoClos(listOuvert.Value);
            if (exerciceImmoClos != null)
            {
                // The value is set to false before asking. Declining the dialog, or lacking the
                // right, leaves the migration blocked.
                brRetour.Value = false;

                bool possedeDroitDecloturerImmo = ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.DeclotureImmo);

                List<DialogButtonDescription> boutonPopupconfirm = CreerBoutonsConfirm();

                if (possedeDroitDecloturerImmo)
                {

                    // The closed year is reopened only when the dialog returns Yes, the value also
                    // given as the default result. The year's start and end dates fill the
                    // message.
                    if (DialogBox.Confirm(
                            Lanlavik.ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageDecloturerImmosExercice"),
                            boutonPopupconfirm,
                            DialogResult.Yes,
                            exerciceImmoClos.DtDeb.ToShortDateString(), exerciceImmoClos.DtFin.ToShortDateString()) == DialogResult.Yes)
                    {
                        brRetour.Merge(ImmobilisationManager.DeclotureImmobilisationExercice(exerciceImmoClos));
                        // The value follows the outcome of the reopening, so a failed reopening
                        // still blocks the migration.
                        brRetour.Value = brRetour.IsSuccess;
                    }
                }

                // Without the reopening right, the whole result is replaced by the existence
                // check. A file already migrated returns true and proceeds straight to opening the
                // web module despite the closed year.
                if (!possedeDroitDecloturerImmo)
                {
                    brRetour = ExisteMigrationWebModuleImmobilisation();

                    // The closed-year message is shown only when the file was never migrated and
                    // the check itself succeeded.
                    if (brRetour.IsSuccess && !brRetour.Value)
                    {
                        DialogBox.ShowInformation(Lanlavik.ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.ExisteExerciceImmoClos"), System.Windows.MessageBoxButton.OK);
                    }
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Méthode pour migrer le référentiel des immobilisation vers le web.
        /// </summary>
        /// <param name="miseAJour">true si c'est une mise à jour, false sinon.</param>
        /// <param name="connexion">Connexion API.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>BusinessResult.</returns>
        private static BusinessResult<bool> MigrerReferentielImmobilisation(bool miseAJour, IApiConnectManager connexion, Guid dossierId)
        {
            BusinessResult<bool> brRetour = new BusinessResult<bool>();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            estTraitementEnCours = true;
            try
            {
                BusinessResult brMigrationReferentiel = new BusinessResult();
                // The asynchronous referential migration is awaited synchronously. Its result is
                // wrapped in a plain BusinessResult so that its success alone sets the returned
                // value.
                brMigrationReferentiel.Merge(MigrateurReferentielVersWeb.MigrerReferentielImmobilisation(ObtenirConnecteurReferentielWeb(connexion), new MigrateurReferentielVersJson(), dossierId, miseAJour, false).GetAwaiter().GetResult());

                brRetour.Merge(brMigrationReferentiel);
                // The value mirrors success, so the asset migration step runs only after a
                // referential migration without violations.
                brRetour.Value = brRetour.IsSuccess;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                estTraitementEnCours = false;
            }

            return brRetour;
        }

        /// <summary>
        /// Méthode pour obtenir le connecteur du réferentiel web.
        /// </summary>
        /// <param name="connexion">Connexion API.</param>
        /// <returns>Connecteur du réferentiel web.</returns>
        private static ConnecteurReferentielWeb ObtenirConnecteurReferentielWeb(IApiConnectManager connexion)
        {
            // The connector is created once per run and shared between the id fallback lookup and
            // the referential migration. The command resets it at the start of each run.
            if (_connecteurReferentielWeb == null)
            {
                _connecteurReferentielWeb = new ConnecteurReferentielWeb(connexion, ClientContext.Current.InstalledLicence);
            }

            return _connecteurReferentielWeb;
        }

        /// <summary>
        /// Method for interaction when isEnable is false.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        /// <returns>true if the delegate command should be enable else returns false.</returns>
        private static bool LancementMigrationImmobilisationsVersWebCommandCanExecute(object parameter)
        {
            // The command stays disabled while a migration step has the flag set. This prevents a
            // second click from starting a concurrent run.
            return !estTraitementEnCours;
        }

        private static List<DialogButtonDescription> CreerBoutonsConfirm()
        {
            return new List<DialogButtonDescription>()
            {
                new DialogButtonDescription()
                {
                    // Yes is the default button in the reopening confirmation.
                    Button = DialogHostFlags.Yes,
                    IsDefault = true
                },
                new DialogButtonDescription()
                {
                    Button = DialogHostFlags.No
                }
            };
        }
    }
}

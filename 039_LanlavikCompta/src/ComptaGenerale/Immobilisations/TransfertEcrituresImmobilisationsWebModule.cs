/*
 * Prepares and runs the transfer of fixed-asset accounting entries and of the liasse for the
 * folder's default exercice to a web accounting service. The constructor creates the
 * connection-properties provider and then fills the parameter entity step by step: it checks the
 * accounting file id, loads the exercice, reads both last-transfer dates and reads the journal
 * code from the folder preferences. Each step runs only while the shared BusinessResult is still
 * successful, and any failure is shown once at the end. ExerciceCourant and
 * FournisseurProprietesConnexion are filled during this setup and then read by the static command
 * handlers through e.EntityView. The command transfers the entries, then the liasse, and then
 * shows a treatment report or the errors before closing the current form.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertLiasse;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{
    public class TransfertEcrituresImmobilisationsWebModule : UIItemModule<ParamTransfertEcrituresImmobilisationsWeb, TransfertEcrituresImmobilisationsWeb.ParamTransfertEcrituresImmobilisationsWebView>
    {
        #region Propriétés publiques

        /// <summary>
        /// Holds the auth token, the accounting file id and the accounting period id used by every
        /// connector and by the transfer service call; its period id is set from ExerciceCourant in
        /// InitialiserDonneesExercice.
        /// </summary>
        public FournisseurProprietesConnexionImmobilisationsWeb FournisseurProprietesConnexion { get; set; }

        /// <summary>
        /// Set only when the default exercice loads; the command reads its Id and Code and
        /// GetDateCalculAmortissement reads DtFin, so these uses expect setup to have succeeded.
        /// </summary>
        public Exercice ExerciceCourant { get; set; }

        #endregion Propriétés publiques

        #region Constructeur

        /// <summary>
        /// Constructeur sans option
        /// </summary>
        public TransfertEcrituresImmobilisationsWebModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // The provider must exist before InitialiserCurrentEntity runs, because the exercice,
            // the transfer-date and the connector steps all read it.
            FournisseurProprietesConnexion = new FournisseurProprietesConnexionImmobilisationsWeb();
            InitialiserCurrentEntity();
        }

        #endregion Constructeur

        #region Méthodes privées

        /// <summary>
        /// Initialisation des paramètres 
        /// </summary>
        private void InitialiserCurrentEntity()
        {
            BusinessResult brRetour = new BusinessResult();
            this.CurrentEntity = new ParamTransfertEcrituresImmobilisationsWeb();

            // The call must succeed and also return a non-null id; a successful call that returns
            // null takes the else branch and adds error code 0.
            BusinessResult<Guid?> brAccountingFileId = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(EntreeComptaUIContext.DefaultContext.DossierId);
            brRetour.Merge(brAccountingFileId);

            if (brRetour.IsSuccess && brAccountingFileId.IsSuccessAndNotNull)
            {
                // The exercice is loaded first because it initialises the accounting period id
                // that both date lookups pass to the connector.
                brRetour.Merge(InitialiserDonneesExercice());

                if (brRetour.IsSuccess)
                {
                    brRetour.Merge(InitialiserDateDernierTransfertEcritures());
                }

                if (brRetour.IsSuccess)
                {
                    brRetour.Merge(InitialiserDateDernierTransfertLiasse());
                }

                if (brRetour.IsSuccess)
                {
                    // If the preferences load but their value is null, CodeJournal stays unset, so
                    // the command stays disabled while the entry transfer is selected.
                    BusinessResult<CO_PrefImmobilisations> brPreferencesDossier = InstanceFor<ImmobilisationsPrefDataProvider>().ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);

                    brRetour.Merge(brPreferencesDossier);
                    if (brPreferencesDossier.IsSuccessAndNotNull)
                    {
                        CurrentEntity.CodeJournal = brPreferencesDossier.Value.JournalGenerationEcritures;
                    }
                }
            }
            else
            {
                brRetour.AddError(0, "Dossier non migré");
            }

            // Errors are reported once, only if some step failed; CurrentEntity is kept either way
            // with whatever fields were filled before the failure.
            if (!brRetour.IsSuccess)
            {
                CheckBusinessResult(brRetour);
            }
        }

        /// <summary>
        /// Initialisation des données de l'exercice courant
        /// </summary>
        private BusinessResult InitialiserDonneesExercice()
        {
            BusinessResult brRetour = new BusinessResult();

            // Loads the exercice that the current folder context marks as its default one.
            BusinessResult<Exercice> brExercice = InstanceFor<ExerciceDataProvider>().ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut);

            brRetour.Merge(brExercice);

            if (brExercice.IsSuccessAndNotNull)
            {
                ExerciceCourant = brExercice.Value;

                // The depreciation calculation date is the exercice end date (DtFin).
                CurrentEntity.DateCalculAmortissements = GetDateCalculAmortissement();
            }

            // The period id is initialised from ExerciceCourant only when loading the exercice
            // left the result successful.
            if (brRetour.IsSuccess)
            {
                BusinessResult brAccountingPeriodId = this.FournisseurProprietesConnexion.InitialiserAccountingPeriodId(this.ExerciceCourant);

                brRetour.Merge(brAccountingPeriodId);
            }

            return brRetour;
        }

        /// <summary>
        /// Initialisation de la date du dernier transfert de la liasse
        /// </summary>
        private BusinessResult InitialiserDateDernierTransfertLiasse()
        {
            BusinessResult brRetour = new BusinessResult();

            BusinessResult<DateTimeOffset?> brDateDernierTransfertLiasse = ObtenirDateDernierTransfertLiasse();

            brRetour.Merge(brDateDernierTransfertLiasse);
            if (brRetour.IsSuccess)
            {
                // The nullable date is stored as returned, including null.
                this.CurrentEntity.DateDernierTransfertLiasse = brDateDernierTransfertLiasse.Value;
            }
            return brRetour;
        }

        /// <summary>
        /// Initialisation de la date du dernier transfert des écritures
        /// </summary>
        private BusinessResult InitialiserDateDernierTransfertEcritures()
        {
            BusinessResult brRetour = new BusinessResult();

            BusinessResult<DateTimeOffset?> brDateDernierTransfert = ObtenirDateDernierTransfertEcritures();
            brRetour.Merge(brDateDernierTransfert);

            if (brDateDernierTransfert.IsSuccess)
            {
                // The nullable date is copied as returned, including null.
                CurrentEntity.DateDernierTransfertEcritures = brDateDernierTransfert.Value;
            }
            return brRetour;
        }

        #endregion Méthodes privées

        #region ViewCommand

        /// <summary>
        /// TransfererEcrituresImmobilisationsWebCommand
        /// </summary>
        public static readonly ViewCommandProperty<TransfertEcrituresImmobilisationsWebModule> TransfererEcrituresImmobilisationsWebCommandProperty =
            new ViewCommandProperty<TransfertEcrituresImmobilisationsWebModule>("TransfererEcrituresImmobilisationsWebCommand",
                TransfererEcrituresImmobilisationsWebCommand_Execute, TransfererEcrituresImmobilisationsWebCommand_CanExecute);

        /// <summary>
        /// These are the entity properties read by CanExecute, listed so that the command state is
        /// refreshed when any of them changes.
        /// </summary>
        [DependOn("CurrentItem.EstTransfertEcrituresSelectionne")]
        [DependOn("CurrentItem.CodeJournal")]
        [DependOn("CurrentItem.EstTransfertLiasseSelectionne")]
        public ViewCommand TransfererEcrituresImmobilisationsWebCommand
        {
            get { return GetValue<ViewCommand>(TransfererEcrituresImmobilisationsWebCommandProperty); }
        }

        private static void TransfererEcrituresImmobilisationsWebCommand_Execute(object sender,
            ViewCommandExecutedEventArgs<TransfertEcrituresImmobilisationsWebModule> e)
        {
            BusinessResult brRetour = new BusinessResult();
            // Stays null when the entry transfer is not run; the finally block uses this to choose
            // between showing errors and showing the report.
            BusinessResult<Guid> brImpactImmobilisationLiasse = null;

            Wait sablier = new Wait();
            try
            {
                // The wait dialog is started inside try so that the finally block stops it even if
                // a transfer throws.
                sablier.Start(WaitDialogMode.Jauge, WaitOptions.None, ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations.TransfertEcrituresImmobilisations.TitreSablier"));

                // Same rule as CanExecute: entries are transferred only when selected and a
                // journal code is set.
                if (e.EntityView.CurrentItem.EstTransfertEcrituresSelectionne && !e.EntityView.CurrentItem.CodeJournal.IsNullOrEmpty())
                {
                    // The returned Guid is later used as the treatment report id; Guid.Empty leads
                    // to the error path instead of the report.
                    brImpactImmobilisationLiasse = ServiceProviderHelper<ITransfertEcrituresImmobilisationsService>.Instance
                        .Transferer(
                            EntreeComptaUIContext.DefaultContext.DossierId,
                            e.EntityView.ExerciceCourant.Id,
                            e.EntityView.ExerciceCourant.Code,
                            e.EntityView.CurrentItem.CodeJournal,
                            e.EntityView.FournisseurProprietesConnexion.ApiConnectManager.AuthToken,
                            e.EntityView.FournisseurProprietesConnexion.AccountingPeriodId.GetValueOrDefault(),
                            e.EntityView.FournisseurProprietesConnexion.AccountingFileId.GetValueOrDefault(),
                            EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                            EntreeComptaUIContext.DefaultContext.CodeDossier);

                    brRetour.Merge(brImpactImmobilisationLiasse);
                }

                // A failed entry transfer skips the liasse transfer, because the liasse only runs
                // while brRetour is still successful.
                if (brRetour.IsSuccess && e.EntityView.CurrentItem.EstTransfertLiasseSelectionne)
                {
                    brRetour.Merge(TransfererLiasse(e.EntityView));
                }
            }
            finally
            {
                sablier.Stop();

                // The report is shown only when everything succeeded and the entry transfer
                // returned a non-empty id; for example, with only the liasse selected
                // brImpactImmobilisationLiasse stays null, so the successful result goes through
                // CheckBusinessResult instead.
                if (!brRetour.IsSuccess || brImpactImmobilisationLiasse == default(BusinessResult<Guid>) || brImpactImmobilisationLiasse.Value.Equals(Guid.Empty))
                {
                    e.EntityView.CheckBusinessResult(brRetour);
                }
                else
                {
                    AfficherRapportTraitement(brImpactImmobilisationLiasse.Value);
                }

                // The current form is closed in every case, including after an exception, once the
                // report or messages have been handled.
                UIManager.Instance.CurrentForm.Close();
            }
        }

        private static void TransfererEcrituresImmobilisationsWebCommand_CanExecute(object sender,
            ViewCommandCanExecuteEventArgs<TransfertEcrituresImmobilisationsWebModule> e)
        {
            // Enabled only when an entity exists and at least one transfer is selected; for
            // example, entries selected with an empty CodeJournal gives false, while the liasse
            // alone with an empty code gives true.
            bool CanExecute = (e.EntityView.CurrentItem != null
                                && (e.EntityView.CurrentItem.EstTransfertEcrituresSelectionne || e.EntityView.CurrentItem.EstTransfertLiasseSelectionne));

            if (CanExecute && e.EntityView.CurrentItem.EstTransfertEcrituresSelectionne
                && e.EntityView.CurrentItem.CodeJournal.IsNullOrEmpty())
            {
                CanExecute = false;
            }

            e.CanExecute = CanExecute;
        }

        private static BusinessResult TransfererLiasse(TransfertEcrituresImmobilisationsWebModule module)
        {
            BusinessResult brRetour = new BusinessResult();
            Guid dossierId = EntreeComptaUIContext.DefaultContext.DossierId;

            // The connector work and the blocking .Result run on a dedicated thread; Join blocks
            // the caller until it ends, so the method stays synchronous and brRetour, captured by
            // the lambda, is complete when returned.
            var thread = new System.Threading.Thread(() =>
            {
                ConnecteurImmobilisationsWeb connecteur = new ConnecteurImmobilisationsWeb(module.FournisseurProprietesConnexion.ApiConnectManager.AuthToken,
                                                                                        module.FournisseurProprietesConnexion.AccountingFileId.ToString(),
                                                                                        ClientContext.Current.InstalledLicence);

                // A null accounting period id is passed as its default value through
                // GetValueOrDefault.
                BusinessResult brT = new MigrateurImmoVersLiasse(connecteur).Transferer(module.FournisseurProprietesConnexion.AccountingPeriodId.GetValueOrDefault(), dossierId);
                brRetour.Merge(brT);

                if (brRetour.IsSuccess)
                {
                    // The last liasse transfer date is recorded with the current local time, and
                    // only after the migration succeeded.
                    brRetour.Merge(connecteur.MettreAjourDateDernierTransfertLiasse(module.FournisseurProprietesConnexion.AccountingPeriodId.GetValueOrDefault(), DateTimeOffset.Now).Result);
                }
            });

            thread.Start();
            thread.Join();

            return brRetour;
        }

        /// <summary>
        /// Shows the feedback form; only a Yes result opens the mail window, prefilled with the
        /// recipient and subject taken from resources, and the mail window's result is reported
        /// through CheckBusinessResult.
        /// </summary>
        public void AfficherMessageEnvoiMail()
        {
            DialogResult result = UIFormProxy<VotreAvisNousInteresseFormProxy>.Instance.ShowVotreAvisNousInteresseForm();

            if (result == DialogResult.Yes)
            {
                Message mail = new Message(new Sender());
                mail.To.Add(new Receiver()
                {
                    EMail = ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.VotreAvisNousInteresseForm.DestinataireMail")

                });
                mail.Title = ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.VotreAvisNousInteresseForm.ObjetMail");

                CheckBusinessResult((new EnvoiMailManager()).OuvrirFenetreEnvoiMail(mail));

            }
        }

        private static void AfficherRapportTraitement(Guid rapportId)
        {
            // The using block disposes the stream response; the stream is deserialized before
            // result.Br is checked, and only the first report is shown, when the list is not empty
            // and that entry is not null.
            using (StreamResponse result = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(InitialiserParametresRapportTraitement(rapportId)))
            {
                TreatmentReportResponse reponse = (TreatmentReportResponse)new DataContractSerializer(typeof(TreatmentReportResponse)).ReadObject(result.Stream);

                if (result.Br.IsSuccess && !reponse.TreatmentReports.IsNullOrEmpty())
                {
                    TreatmentReport treatmentReport = reponse.TreatmentReports[0];
                    if (treatmentReport != null)
                    {
                        TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters { TreatmentReport = treatmentReport });
                    }
                }
            }
        }

        /// <summary>
        /// Builds a request for a single report, with the domain taken from the context, the given
        /// id and a treatment type id equal to the numeric value of CheckErrorsImmobilisations cast
        /// to short.
        /// </summary>
        private static TreatmentReportParameters InitialiserParametresRapportTraitement(Guid rapportId)
        {
            TreatmentReport report = new TreatmentReport
            {
                DomainId = EntreeComptaUIContext.DefaultContext.IdDomaine,
                TreatmentType = new TreatmentType(),
                Id = rapportId
            };
            report.TreatmentType.Id = (short)((EnumTreatmentType.CheckErrorsImmobilisations).GetNumericValue());

            TreatmentReportParameters parameters = new TreatmentReportParameters
            {
                TreatmentReports = new System.Collections.Generic.List<TreatmentReport>()
                {
                    report
                }
            };

            return parameters;
        }

        private BusinessResult<DateTimeOffset?> ObtenirDateDernierTransfertEcritures()
        {
            BusinessResult<DateTimeOffset?> brRetour = new BusinessResult<DateTimeOffset?>();

            // A new connector is built for each lookup from the provider's token, the file id as a
            // string and the installed licence; the call and its .Result then run on a separate
            // thread that is joined before returning.
            ConnecteurImmobilisationsWeb connecteur = new ConnecteurImmobilisationsWeb(FournisseurProprietesConnexion.ApiConnectManager.AuthToken, FournisseurProprietesConnexion.AccountingFileId.ToString(), ClientContext.Current.InstalledLicence);

            var thread = new System.Threading.Thread(() =>
            {
                brRetour.MergeAll(connecteur.ObtenirDateDernierTransfertEcritures(FournisseurProprietesConnexion.AccountingPeriodId.GetValueOrDefault()).Result);
            });

            thread.Start();
            thread.Join();

            return brRetour;
        }

        private BusinessResult<DateTimeOffset?> ObtenirDateDernierTransfertLiasse()
        {
            BusinessResult<DateTimeOffset?> brRetour = new BusinessResult<DateTimeOffset?>();

            // Same pattern as the entry date lookup, with the liasse date endpoint.
            ConnecteurImmobilisationsWeb connecteur = new ConnecteurImmobilisationsWeb(FournisseurProprietesConnexion.ApiConnectManager.AuthToken, FournisseurProprietesConnexion.AccountingFileId.ToString(), ClientContext.Current.InstalledLicence);

            var thread = new System.Threading.Thread(() =>
            {
                brRetour.MergeAll(connecteur.ObtenirDateDernierTransfertLiasse(FournisseurProprietesConnexion.AccountingPeriodId.GetValueOrDefault()).Result);
            });

            thread.Start();
            thread.Join();

            return brRetour;
        }

        private DateTime GetDateCalculAmortissement()
        {
            // Needs ExerciceCourant to be set, since it reads DtFin directly.
            return ExerciceCourant.DtFin;
        }

        #endregion ViewCommand
    }
}

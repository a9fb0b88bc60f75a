/*
 * Lets a user duplicate or reverse (extourne) a selection of accounting entries to a chosen date,
 * then saves the new entries and shows a processing report. InitialiserContexte receives the
 * selected entries, loads their years and journals, and picks a default date and whether reversal
 * may be chosen. It relies on OnInitialized having created the entry and year lists first.
 * Date-change handlers and the instance Validating handler check the target date against active
 * years, journal closing dates and periods. On save, after a Yes confirmation,
 * TraiterEcritureAvantSauvegarde swaps debit and credit in reversal mode, EnregistrerListeEcriture
 * duplicates and stores each eligible entry, and a second swap restores the selection before a
 * notification is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures
{
    /// <summary>
    /// UI Module class for Duplication Ecriture UI.
    /// </summary>
    [IWModuleRegistration]
    public class DuplicationEcritureModule : UIItemModule<DuplicationEcritureUI, DuplicationEcritureUIView>, IContexteInitialiseur<ContexteDuplicationEcriture>, INotificationModule
    {
        /// <summary>
        /// Created on first read of the NotificationManager property; every notification call goes
        /// through that property, not through this field.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Backing key for the header text; InitialiserContexte fills it from the number of
        /// selected entries.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DuplicationEcritureUI>>.ViewValueProperty<DuplicationEcritureModule, string> EnteteEcritureSelectionnerProperty = new ViewBase<ItemOfEntity<DuplicationEcritureUI>>.ViewValueProperty<DuplicationEcritureModule, string>("EnteteEcritureSelectionner");

        /// <summary>
        /// Backing key for the right to choose reversal. InitialiserContexte sets it to Update when
        /// a loaded journal of the selection is of type AN, and to ReadOnly otherwise.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DuplicationEcritureUI>>.ViewValueProperty<DuplicationEcritureModule, RightType> DroitExtourneProperty = new ViewBase<ItemOfEntity<DuplicationEcritureUI>>.ViewValueProperty<DuplicationEcritureModule, RightType>("DroitExtourne");

        /// <summary>
        /// Backing key for whether the duplication date can be edited. It starts ReadOnly in
        /// OnInitialized, and only EvaluerDateParDefaut raises it to Update.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DuplicationEcritureUI>>.ViewValueProperty<DuplicationEcritureModule, RightType> DroitModificationDateDuplicationProperty = new ViewBase<ItemOfEntity<DuplicationEcritureUI>>.ViewValueProperty<DuplicationEcritureModule, RightType>("DroitModificationDateDuplication");
        /// <summary>
        /// Module Constructor
        /// </summary>
        public DuplicationEcritureModule()
        {
            // The handlers hang on the view's shared instance, on its date property descriptors
            // and on the manager's save event. All of them work on this module's CurrentItem and
            // ListeEcriture, so those must be set up by InitialiserContexte before the user edits
            // or saves.
            DuplicationEcritureUIView.DuplicationEcritureUIViewInstance.Validating += DuplicationEcritureUIViewInstance_Validating;
            DuplicationEcritureUIView.DateExtourneProperty.Changing += DateExtourneProperty_Changing;
            DuplicationEcritureUIView.DateDuplicationProperty.Changing += DateDuplicationProperty_Changing;

            // The duplication itself runs after the save command has executed, not in Validating;
            // Validating only reports business errors.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// Must run before InitialiserContexte, which appends to ListeEcriture and ListeExercice
        /// without creating them.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Both lists start empty. If the context brings no entries they stay empty, so the
            // per-entry loops in validation and saving do nothing.
            ListeExercice = new List<Exercice>();
            ListeEcriture = new List<Ecriture>();
            // Initialiser les droits 
            DroitModificationDateDuplication = RightType.ReadOnly;
        }

        /// <summary>
        /// Runs before a new duplication date is accepted. It loads the dossier's years with state
        /// filter Net and, when at least one is returned, adds error code 1 on DateDuplication if
        /// ConsultationMvtRules says the proposed date is not inside an active year. A cleared date
        /// (null), an empty year list or a failed load adds no error from this handler.
        /// </summary>
        private void DateDuplicationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DuplicationEcritureUI, DuplicationEcritureUIView, DateTime?> e)
        {
            if (e.ProposedValue != null)
            {
                FiltreExercice filtreExercice = new FiltreExercice
                {
                    EtatExercice = FiltreEtatExercice.Net,
                    DossierId = UIContext.DefaultContext.DossierId
                };

                // The year list is loaded again on every change; nothing is cached between edits.
                BusinessResult<List<Exercice>> brListeExercice = InstanceFor<ExerciceDataProvider>().ChargerListeExercice(filtreExercice);

                // CheckBusinessResult is evaluated first, so a failed load is reported through it
                // and the date test is skipped.
                if (CheckBusinessResult(brListeExercice) && !brListeExercice.Value.IsNullOrEmpty())
                {
                    if (!ConsultationMvtRules.EstDateDuplicationDsExerciceActif(brListeExercice.Value, e.ProposedValue.Value))
                    {
                        e.EntityView.CheckBusinessError(() => e.EntityView.DateDuplication, 1, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.ErreurDateDuplicationExerciceActif"));
                    }
                }
            }
        }

        /// <summary>
        /// Same check as DateDuplicationProperty_Changing, bound to the reversal date. It uses the
        /// same rule and the same message key, and attaches the error to DateExtourne.
        /// </summary>
        private void DateExtourneProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DuplicationEcritureUI, DuplicationEcritureUIView, DateTime?> e)
        {
            if (e.ProposedValue != null)
            {
                FiltreExercice filtreExercice = new FiltreExercice
                {
                    EtatExercice = FiltreEtatExercice.Net,
                    DossierId = UIContext.DefaultContext.DossierId
                };

                BusinessResult<List<Exercice>> brListeExercice = InstanceFor<ExerciceDataProvider>().ChargerListeExercice(filtreExercice);

                if (CheckBusinessResult(brListeExercice) && !brListeExercice.Value.IsNullOrEmpty())
                {
                    if (!ConsultationMvtRules.EstDateDuplicationDsExerciceActif(brListeExercice.Value, e.ProposedValue.Value))
                    {
                        e.EntityView.CheckBusinessError(() => e.EntityView.DateExtourne, 1, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.ErreurDateDuplicationExerciceActif"));
                    }
                }
            }
        }

        /// <summary>
        /// Validates the form for the date of the current mode. With no date it reports a
        /// mandatory-data error on CurrentItem. Otherwise it loads the year that contains the date
        /// and, for each selected entry with a piece date, checks that date against the closing
        /// date of the matching journal in that target year. It then loads the target year's period
        /// outside situation and checks that it can receive a duplication.
        /// </summary>
        private void DuplicationEcritureUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DuplicationEcritureUI, DuplicationEcritureUIView> e)
        {
            // Regle métier:
            DateTime? dateDuplicationExtourne = DonneDateDuplicationOuExtourne();
            // The mode decides which date is tested, through DonneDateDuplicationOuExtourne.
            if (dateDuplicationExtourne != null)
            {
                // Récupération de l'exercice
                BusinessResult<Exercice> brExercice = InstanceFor<ExerciceDataProvider>().ChargerExerciceParDate(UIContext.DefaultContext.DossierId, dateDuplicationExtourne.Value);

                // If no year contains the date, or the load fails, every journal and period check
                // is skipped. Only the Changing handlers flag a date outside the active years.
                if (CheckBusinessResult(brExercice) && brExercice.Value != null)
                {
                    foreach (var ecriture in ListeEcriture)
                    {
                        // Récupère les journaux pour reccupérer les dates de clotures des journaux
                        BusinessResult<Journal> brJournal =
                            InstanceFor<JournalDataProvider>().ChargerJournal(UIContext.DefaultContext.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
                        // The first load uses the entry's journal id with the entry's own year id.
                        // When it fails, the closing check for that entry is skipped.
                        if (CheckBusinessResult(brJournal) && brJournal.Value != null)
                        {
                            // The journal is loaded a second time, by its Code and with the target
                            // year's id. The closing date that is tested therefore belongs to the
                            // journal in the year the copy lands in, not to the journal in the
                            // entry's own year. Entries without a piece date skip the check.
                            if (ecriture.EcritureInfosBase.DatePiece != null)
                            {
                                brJournal = InstanceFor<JournalDataProvider>().ChargerJournal(UIContext.GetContext(this).DossierId, brExercice.Value.Id,
                                    brJournal.Value.Code);

                                // A journal that cannot be found by code in the target year is
                                // passed over without a closing-date check.
                                if (CheckBusinessResult(brJournal) && brJournal.Value != null)
                                {
                                        // The entry's NoPiece goes to the rule with the target
                                        // date and the closing date. The result is only reported
                                        // and the loop goes on, so every entry of the selection is
                                        // checked in one validation.
                                        CheckBusinessResult(ConsultationMvtRules.EstJournalArreteADateDuplication(dateDuplicationExtourne.Value,
                                            brJournal.Value.DateCloture,
                                            ecriture.EcritureInfosBase.NoPiece));
                                }
                            }
                        }
                    }

                    // Runs once per validation, after the loop over entries, and uses the target
                    // year rather than each entry's year.
                    BusinessResult<Periode> brPrimPeriode =
                            InstanceFor<PeriodeDataProvider>().ChargerPeriodeExerciceHorsSituation(UIContext.DefaultContext.DossierId,
                                brExercice.Value.Id);
                    // The period rule runs only when a period outside situation was found for the
                    // target year.
                    if (CheckBusinessResult(brPrimPeriode) && brPrimPeriode.Value != null)
                    {
                        // Controle sur la période duplication
                        CheckBusinessResult(ConsultationMvtRules.EstPeriodeViseePrDuplication(brPrimPeriode.Value));
                    }
                }
            }
            else
            {
                // Reached when the current mode's date is null, for example reversal chosen while
                // DateExtourne is still empty.
                CheckBusinessError(() => CurrentItem, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                    "ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.DuplicationEcritureForm.DateObligatoire");
            }
        }

        /// <summary>
        /// Runs after the save command. Nothing happens when the current mode has no date or when
        /// the user answers No. On Yes the entries are prepared, saved and restored, and an
        /// EcritureModifiee notification is sent.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Receives the entries as returned by the first preparation pass; these are what
            // EnregistrerListeEcriture duplicates.
            List<Ecriture> listeEcritureModifie = new List<Ecriture>();
            DateTime? dateDuplicationExtourne = DonneDateDuplicationOuExtourne();

            if (dateDuplicationExtourne != null)
            {

                MessageBoxResult result;

                // Only the prompt text differs between modes. In both, the date is shown as
                // day/month/four-digit year using the current culture.
                if (CurrentItem.TypeDeDuplication.Equals(TypeDuplication.Duplication))
                {
                    result = DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.DuplicationEcritureForm.ConfirmationDuplication",
                            dateDuplicationExtourne.Value.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture)), MessageBoxButton.YesNo, MessageBoxResult.Yes);
                }
                else
                {
                    result = DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.DuplicationEcritureForm.ConfirmationExtourne",
                            dateDuplicationExtourne.Value.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture)), MessageBoxButton.YesNo, MessageBoxResult.Yes);
                }

                if (result.Equals(MessageBoxResult.Yes))
                {
                    // The entries are reversed in memory before saving and turned back after it.
                    // Declining the confirmation above avoids changing them.
                    listeEcritureModifie.AddRange(TraiterEcritureAvantSauvegarde());
                    // The restore pass sits in finally, so an exception while saving still puts
                    // the selected entries back on their original side. The exception then
                    // propagates and no notification is sent.
                    try
                    {
                        EnregistrerListeEcriture(listeEcritureModifie);
                    }
                    finally
                    {
                        // A second pass puts the selected entries back on their original side.
                        TraiterEcritureAvantSauvegarde();
                    }
                  
                    // Sent whenever the user confirmed and no exception occurred, however many
                    // entries were actually duplicated; failures appear only in the report.
                    NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.EcritureModifiee);
                    NotificationManager.EnvoyerMessages();
                }
            }
        }

        /// <summary>
        /// The one place that maps the mode to its date: Duplication reads DateDuplication and any
        /// other mode reads DateExtourne. Validation, the save prompt and the duplication all call
        /// it, so they agree on which date is checked and applied.
        /// </summary>
        private DateTime? DonneDateDuplicationOuExtourne()
        {
            if (CurrentItem.TypeDeDuplication.Equals(TypeDuplication.Duplication))
            {
                return CurrentItem.DateDuplication;
            }
            else
            {
                return CurrentItem.DateExtourne;
            }
        }

        #region Notification

        /// <summary>
        /// Texte de l'entête indiquant le nombre d'écritures sélectionnées
        /// </summary>
        public string EnteteEcritureSelectionner
        {
            get { return GetValue(EnteteEcritureSelectionnerProperty); }
            set { SetValue(EnteteEcritureSelectionnerProperty, value); }
        }

        /// <summary>
        /// Recuperation du NotificationManager
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first use. TraiterMessagesRecus and the save path then share this
                // single instance for the module's lifetime.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Permet de traiter les événements de la notification.
        /// Envoie une demande pour traiter les messages.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            // Processing of received messages is delegated to the same manager that sends this
            // module's messages.
            this.NotificationManager.TraiterMessages();
        }

        #endregion

        #region Prototype code: ApplyMethods
        /// <summary>
        /// Preparation de la liste des exercices
        /// </summary>
        /// <param name="listeRefEcriture">Liste des ecritures afin d'en trouver le(a la) ou les différents exercices.</param>
        private void InitialiserListeExercice(List<Ecriture> listeRefEcriture)
        {
            // Each year id is taken once, whatever the number of entries: three entries in years
            // A, A and B give two loads, A then B.
            List<Guid> listeRefIdExercice = new List<Guid>();
            listeRefIdExercice.AddRange(listeRefEcriture.Select(b => b.EcritureInfosBase.ExerciceId).Distinct());

            foreach (Guid idExercice in listeRefIdExercice)
            {
                BusinessResult<Exercice> brExercice = InstanceFor<ExerciceDataProvider>().ChargerExercice(UIContext.DefaultContext.DossierId, idExercice);

                // IsSuccess is tested first, so a failed load short-circuits and is not passed to
                // CheckBusinessResult. Either way the loop stops at the first failure; the years
                // loaded before it stay in ListeExercice and the rest are not tried.
                if (!brExercice.IsSuccess || !this.CheckBusinessResult(brExercice))
                {
                    break;
                }
                else
                {
                    ListeExercice.Add(brExercice.Value);
                }
            }
        }

        /// <summary>
        /// Builds the form state from the selected entries. OnInitialized must have run before it.
        /// contexte may be null only when TestUiFormProxy is true; an empty context with a new Id
        /// is then used instead.
        /// </summary>
        public void InitialiserContexte(ContexteDuplicationEcriture contexte)
        {
            if (TestUiFormProxy && contexte == null)
            {
                    contexte = new ContexteDuplicationEcriture
                        {
                            Id = Guid.NewGuid(), 
                            ListeEcriture = new List<Ecriture>()
                        };
            }

            // Working entity that collects the defaults. Only its mode, its two dates and its Id
            // are carried over to CurrentItem at the end.
            DuplicationEcritureUI duplicationEcriture = InitialiserEntite();

            // With no selected entries, the header, lists, rights and default dates stay as
            // initialized, and the form opens with a fresh Id and no dates.
            if (!contexte.ListeEcriture.IsNullOrEmpty())
            {
                this.EnteteEcritureSelectionner = ValoriserArgEntete(contexte.ListeEcriture.Count);

                // Préparation des listes
                this.InitialiserListeExercice(contexte.ListeEcriture);

                // ListeEcriture holds the entries the caller passed in. The reversal swap is later
                // applied to these entries, and the report counts are computed from this list.
                this.ListeEcriture.AddRange(contexte.ListeEcriture);

                List<Journal> listeJournal = new List<Journal>();

                // Journals are loaded in entry order and loading stops at the first failure, so
                // the AN test below only sees the journals of entries before that point.
                foreach (Ecriture ecriture in this.ListeEcriture)
                {
                    BusinessResult<Journal> brJournal = InstanceFor<JournalDataProvider>().ChargerJournal(UIContext.GetContext(this).DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
                    if (CheckBusinessResult(brJournal) && brJournal.Value != null)
                    {
                        listeJournal.Add(brJournal.Value);
                    }
                    else
                    {
                        break;
                    }
                }
                // on regarde si la liste des journaux comprend un journal de classe a_nouveau
                if (JournalRules.PossedeJournalClasseSpecifique(listeJournal, TypeJournal.AN))
                {
                    // Le droit de voir les radio extourne est activé
                    this.DroitExtourne = RightType.Update;

                    // With an AN journal, the default duplication date comes from the situation
                    // periods and becomes editable. Without one, the default reversal date comes
                    // from the entries and the duplication date stays ReadOnly.
                    EvaluerDateParDefaut(true, ref duplicationEcriture, this.ListeEcriture);
                }
                else
                {
                    // Le droit de voir les radio extourne est desactivé
                    this.DroitExtourne = RightType.ReadOnly;
                    EvaluerDateParDefaut(false, ref duplicationEcriture, this.ListeEcriture);
                }
            }

            // A new entity is built instead of assigning duplicationEcriture, and only the mode
            // and the two dates are copied in the initializer.
            this.CurrentEntity = new DuplicationEcritureUI
            {
                TypeDeDuplication = duplicationEcriture.TypeDeDuplication,
                DateExtourne = duplicationEcriture.DateExtourne,
                DateDuplication = duplicationEcriture.DateDuplication
            };
            // Editing starts before the Id is assigned, so the Id set on the next line is part of
            // the edit session.
            this.CurrentItem.BeginEdit();
            this.CurrentItem.Id = duplicationEcriture.Id;
        }

        /// <summary>
        /// Duplique ou extourne la liste d'ecriture.
        /// </summary>
        /// <returns>Renvoi la liste d'ecritures dupliqué ou extourné.</returns>
        private List<Ecriture> TraiterEcritureAvantSauvegarde()
        {
            // Returns a new list holding the same entries as ListeEcriture. In Duplication mode
            // they are left as they are. In reversal mode, each entry and each of its movements
            // has its filled side moved to the other side. Example: debit 120 with credit null
            // becomes credit 120 with debit null, and a second call turns it back into debit 120.
            // This is why the save path calls it once before and once after saving.
            List<Ecriture> retour = new List<Ecriture>();
            bool estDeviseBaseSurMouvement = false;

            // retour is only filled here; every change below is made on the entries it holds.
            retour.AddRange(ListeEcriture);

            // Si c'est une extourne on inverse le sens des montants pour que le résultat soit positionné en sens inverse au résultat de la ligne de.
            if (CurrentItem.TypeDeDuplication.Equals(TypeDuplication.Extourne))
            {
                // besoin de savoir la devise de base du dossier
                string deviseBase = UIContext.GetContext(this).DeviseParDefautId;

                for (int tailleListeMvt = 0; tailleListeMvt < retour.Count; tailleListeMvt++)
                {
                    // When the entry's currency is the base currency, only the base amounts change
                    // side and the foreign-currency amounts are left as they are.
                    estDeviseBaseSurMouvement = DevisesRules.EstDeviseBase(deviseBase, retour[tailleListeMvt].EcritureInfosComplementaire.DeviseId);

                    // A non-null credit is the test: any entry without a credit goes through the
                    // else branch, and its debit moves to credit.
                    if (retour[tailleListeMvt].EcritureInfosBase.MontantCredit != null)
                    {
                        retour[tailleListeMvt].EcritureInfosBase.MontantDebit = retour[tailleListeMvt].EcritureInfosBase.MontantCredit;
                        retour[tailleListeMvt].EcritureInfosBase.MontantCredit = null;

                        // Seulement si la devise sur mouvement est différente de la devise actuelle --//
                        if (!estDeviseBaseSurMouvement)
                        {
                            retour[tailleListeMvt].EcritureInfosComplementaire.MontantDebitDevise = retour[tailleListeMvt].EcritureInfosComplementaire.MontantCreditDevise;
                            retour[tailleListeMvt].EcritureInfosComplementaire.MontantCreditDevise = null;
                        }
                    }
                    else
                    {
                        retour[tailleListeMvt].EcritureInfosBase.MontantCredit = retour[tailleListeMvt].EcritureInfosBase.MontantDebit;
                        retour[tailleListeMvt].EcritureInfosBase.MontantDebit = null;

                        // Seulement si la devise sur mouvement est différente de la devise actuelle --//
                        if (!estDeviseBaseSurMouvement)
                        {
                            retour[tailleListeMvt].EcritureInfosComplementaire.MontantCreditDevise = retour[tailleListeMvt].EcritureInfosComplementaire.MontantDebitDevise;
                            retour[tailleListeMvt].EcritureInfosComplementaire.MontantDebitDevise = null;
                        }
                    }

                    // Movements follow the same swap. For Tiers-origin entries the currency test
                    // is redone for each movement using the movement's own currency. For other
                    // origins, the entry-level result from above is reused for every movement.
                    for (int tailleListeSousMvt = 0; tailleListeSousMvt < retour[tailleListeMvt].ListeMouvement.Count; tailleListeSousMvt++)
                    {
                        if (retour[tailleListeMvt].EcritureInfosBase.ProvenanceEcriture.Equals(ProvenanceEcriture.Tiers))
                        {
                            estDeviseBaseSurMouvement = DevisesRules.EstDeviseBase(deviseBase, retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosComplementaire.DeviseId);
                        }

                        if (retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosBase.MontantCredit != null)
                        {
                            retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosBase.MontantDebit = retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosBase.MontantCredit;
                            retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosBase.MontantCredit = null;

                            // Seulement si la devise sur mouvement est différente de la devise actuelle --//
                            if (!estDeviseBaseSurMouvement)
                            {
                                retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosComplementaire.MontantDebitDevise = retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosComplementaire.MontantCreditDevise;
                                retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosComplementaire.MontantCreditDevise = null;
                            }
                        }
                        else
                        {
                            retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosBase.MontantCredit = retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosBase.MontantDebit;
                            retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosBase.MontantDebit = null;

                            // Seulement si la devise sur mouvement est différente de la devise actuelle --//
                            if (!estDeviseBaseSurMouvement)
                            {
                                retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosComplementaire.MontantCreditDevise = retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosComplementaire.MontantDebitDevise;
                                retour[tailleListeMvt].ListeMouvement[tailleListeSousMvt].MvtInfosComplementaire.MontantDebitDevise = null;
                            }
                        }
                    }
                }
            }

            // The same list object is not kept between calls; each call builds a new one from
            // ListeEcriture.
            return retour;
        }

        /// <summary>
        /// Permet de valoriser l'argument du texte de l'entête de l'écran de duplication ou d'extourne d'écritures.
        /// </summary>
        /// <param name="nbEcriture">Le nombre d'écriture sélectionner.</param>
        /// <returns>un string valoriser.</returns>
        private static string ValoriserArgEntete(int nbEcriture)
        {
            // The resource text is formatted with the count; for example, 4 selected entries put 4
            // into the header text.
            return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.DuplicationEcritureForm.EcritureSelection", nbEcriture);
        }

        /// <summary>
        /// Evaluer pour savoir si la date de duplication doit être la date en cours ou la date de extourne
        /// </summary>
        /// <param name="estSituation">Indique si les journaux sélectionnés comprennent un journal d'à-nouveau.</param>
        /// <param name="duplicationEcritureUI">Contexte ecriture.</param>
        /// <param name="listeEcriture">La liste des ecriture selectionnee en cours.</param>
        private void EvaluerDateParDefaut(bool estSituation, ref DuplicationEcritureUI duplicationEcritureUI, List<Ecriture> listeEcriture)
        {
            // estSituation is true when an AN journal was found. The situation periods are then
            // loaded, and ConsultationMvtRules.DonnerDateDuplication picks the default duplication
            // date. Only a successful result sets the date and opens it for editing; on failure
            // the date stays empty and ReadOnly.
            if (estSituation)
            {
                BusinessResult<List<Periode>> brListePeriode = this.InstanceFor<PeriodeDataProvider>().ChargerListePeriodeSituation(UIContext.DefaultContext.DossierId);

                if (this.CheckBusinessResult(brListePeriode) && brListePeriode.Value != null)
                {
                    BusinessResult<DateTime> brDateDuplication = ConsultationMvtRules.DonnerDateDuplication(brListePeriode.Value);

                    if (this.CheckBusinessResult(brDateDuplication))
                    {
                        duplicationEcritureUI.DateDuplication = brDateDuplication.Value;
                        this.DroitModificationDateDuplication = RightType.Update;
                    }
                }
            }
            else
            {
                // Without an AN journal, the default reversal date is derived from the selected
                // entries. A null result leaves DateExtourne empty, and Validating then reports it
                // as mandatory if reversal mode is chosen.
                DateTime? dateExtourne = ConsultationMvtRules.DonnerDateExtourne(listeEcriture);

                if (dateExtourne != null)
                {
                    duplicationEcritureUI.DateExtourne = dateExtourne;
                }
            }
        }

        /// <summary>
        /// Initialisation de l'element de type DuplicationEcritureUI 
        /// </summary>
        /// <returns>L'entité initialisée</returns>
        private static DuplicationEcritureUI InitialiserEntite()
        {
            // Gives each opening of the form a fresh Id, which InitialiserContexte copies onto
            // CurrentItem.
            return new DuplicationEcritureUI
            {
                Id = Guid.NewGuid()
            };
        }

        /// <summary>
        /// Le droit de choisir l'extourne
        /// </summary>
        public RightType DroitExtourne
        {
            get
            {
                return GetValue(DroitExtourneProperty);
            }
            set
            {
                SetValue(DroitExtourneProperty, value);
            }
        }

        /// <summary>
        /// Le droit de modification de la date de duplication
        /// </summary>
        public RightType DroitModificationDateDuplication
        {
            get
            {
                return GetValue(DroitModificationDateDuplicationProperty);
            }
            set
            {
                SetValue(DroitModificationDateDuplicationProperty, value);
            }
        }

        /// <summary>
        /// Enregistrement de la liste des écritures
        /// </summary>
        /// <param name="listeEcritureModifier">La liste des ecriture à enregistrer</param>
        private void EnregistrerListeEcriture(List<Ecriture> listeEcritureModifier)
        {
            // Its Value ends up as the number of entries not duplicated, and its violations gather
            // every per-entry failure for the report.
            BusinessResult<int> brDuplicationEcriture = new BusinessResult<int>();
            BusinessResult<int> brAjoutListeEcriture;

            SaisieEcrituresRulesBase saisieEcritureRules = new SaisieEcrituresRulesBase();
            EcritureRulesManager savingRules = new EcritureRulesManager();
            List<Ecriture> listeEcriture = new List<Ecriture>();
            int nbEcritureNonDupliquee = 0;
            // Not null here: this method is only reached from the save path, after that path has
            // tested the same date.
            DateTime? dateDuplicationExtourne = DonneDateDuplicationOuExtourne();

            // If the entry data provider cannot be set up, no entry is duplicated or saved and no
            // report is shown; the failure goes only through CheckBusinessResult.
            BusinessResult resultInitialisation = this.InitialisateurFournisseurDonneesEcriture();

            if (this.CheckBusinessResult(resultInitialisation))
            {
                BusinessResult<bool> brSaisieMensuelle;
                BusinessResult<bool> resultEstProvenanceSaisieMensuelle;
                BusinessResult<Ecriture> brEcriture;

                // Each entry gets its own brDuplication, so one entry's failure does not block the
                // next. Each result is merged into brDuplicationEcriture after its entry is
                // handled.
                foreach (Ecriture ecritureModifier in listeEcritureModifier)
                {
                    BusinessResult brDuplication = new BusinessResult();
                    brSaisieMensuelle =
                        saisieEcritureRules.EstJournalSaisieMensuelle(
                                UIContext.DefaultContext.DossierId,
                                ecritureModifier.EcritureInfosBase.ExerciceId,
                                ecritureModifier.EcritureInfosBase.JournalId,
                                FournisseurDonneesEcriture);
                    brDuplication.Merge(brSaisieMensuelle);

                    // A failed monthly-journal check skips the entry; its violation is already
                    // kept by the merge above.
                    if (brSaisieMensuelle.IsSuccess)
                    {
                        resultEstProvenanceSaisieMensuelle = saisieEcritureRules.EstProvenanceSaisieMensuelle(ecritureModifier.EcritureInfosBase.ProvenanceEcriture);
                        brDuplication.Merge(resultEstProvenanceSaisieMensuelle);

                        // An entry is duplicated only when its journal is not a monthly-entry
                        // journal, its origin is not monthly entry and it has a piece date.
                        // Otherwise it is skipped without error and counted as not duplicated.
                        if (resultEstProvenanceSaisieMensuelle.IsSuccess &&
                            ecritureModifier.EcritureInfosBase.DatePiece != null &&
                            !brSaisieMensuelle.Value &&
                            !resultEstProvenanceSaisieMensuelle.Value)
                        {
                            // The copy takes the entry's piece date as source and the mode's date
                            // as target. In reversal mode the entry arrives with its sides already
                            // swapped, so the copy is posted on the opposite side.
                            brEcriture = saisieEcritureRules.DupliquerEcriture(
                                ecritureModifier,
                                FournisseurDonneesEcriture,
                                InstanceFor<ContextDossierCourant>().TailleNumeroCompte,
                                ecritureModifier.EcritureInfosBase.DatePiece.Value,
                                dateDuplicationExtourne.Value,
                                UIContext.DefaultContext.CodeCollaborateur,
                                false);
                            brDuplication.Merge(brEcriture);

                            if (brEcriture.IsSuccess && brEcriture.Value != null)
                            {
                                // The copy is checked and updated before it is sent to the
                                // service, using the same data provider and account number length
                                // as the duplication.
                                brDuplication.Merge(savingRules.ControlerEtMAJEcriture(brEcriture.Value, FournisseurDonneesEcriture, InstanceFor<ContextDossierCourant>().TailleNumeroCompte,
                                    false, ModuleAppelant.FrmNET));

                                // brDuplication holds every result merged for this entry, so the
                                // copy is kept only when all of its steps succeeded.
                                if (brDuplication.IsSuccess)
                                {
                                    listeEcriture.Add(brEcriture.Value);
                                }
                            }
                        }
                    }

                    brDuplicationEcriture.Merge(brDuplication);
                }

                // Counts both skipped and failed entries. Example: 5 entries with 3 copies built
                // gives 2 not duplicated.
                nbEcritureNonDupliquee = listeEcritureModifier.Count - listeEcriture.Count;

                if (listeEcriture.Count > 0)
                {
                    // All kept copies are sent in a single call. The service's int Value is added
                    // to the failure count: a return of 1 turns 2 into 3 not duplicated out of 5.
                    brAjoutListeEcriture = ServiceProviderHelper<IEcritureService>.Instance.AjouterListeEcriturePourDuplication(listeEcriture, ModuleAppelant.FrmNET);
                    brDuplicationEcriture.Merge(brAjoutListeEcriture);

                    nbEcritureNonDupliquee += brAjoutListeEcriture.Value;
                }

                // When no copy was built, the service is not called and the count is just the
                // selection size minus zero.
                brDuplicationEcriture.Value = nbEcritureNonDupliquee;

                // Affichage du rapport de traitement
                string titreFenetreAttente = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.DuplicationEcritureForm.RapportDeTraitement");
                // The report is shown even when every entry failed, as long as the provider setup
                // succeeded.
                AfficherRapportTraitement(titreFenetreAttente, CurrentItem.TypeDeDuplication, brDuplicationEcriture);
            }
        }

        /// <summary>
        /// Affichage du rapport traitement.
        /// </summary>
        /// <param name="titreFenetreAttente">Le titre de la fenêtre de rapport de traitement.</param>
        /// <param name="typeDuplication">Le type de duplication Duplication / extourne.</param>
        /// <param name="brDuplicationEcriture">Le resultat de la duplication d'ecriture.</param>
        private void AfficherRapportTraitement(string titreFenetreAttente, TypeDuplication typeDuplication, BusinessResult<int> brDuplicationEcriture)
        {
            // Each report gets its own new key.
            ConsultRapportTraitmtContexte consultationRapportTraitement = new ConsultRapportTraitmtContexte
            {
                Key = Guid.NewGuid()
            };

            consultationRapportTraitement.Titre = titreFenetreAttente;

            StringBuilder result = new StringBuilder();
            result.AppendLine("-------------------------------------------------------");

            if (TypeDuplication.Duplication.Equals(typeDuplication))
            {
                // The success count is ListeEcriture.Count minus the failures. ListeEcriture is
                // the same size as the list that was saved, so 5 selected with 3 failures shows 2
                // done and 3 failed.
                result.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.DuplicationEcritureForm.NbDuplicationTermine", ListeEcriture.Count - brDuplicationEcriture.Value));
                result.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.DuplicationEcritureForm.EchecDuplication", brDuplicationEcriture.Value));
            }
            else
            {
                result.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.DuplicationEcritureForm.NbExtourneTermine", ListeEcriture.Count - brDuplicationEcriture.Value));
                result.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.DuplicationEcritureForm.EchecExtourne", brDuplicationEcriture.Value));
            }

            result.AppendLine("-------------------------------------------------------");

            // ajout des messages d'erreur générés dans la liste deserreur du resultat
            BusinessViolationCollection listeError = brDuplicationEcriture.AllViolations();

            // Every violation merged during duplication, including those from the service call, is
            // appended below the counts, one per line.
            if (!listeError.IsNullOrEmpty())
            {
                foreach (BusinessViolation error in listeError)
                {
                    result.AppendLine(error.Message);
                }
            }

            // Récupération du rapport
            consultationRapportTraitement.Rapport = result.ToString();

            // The report text is passed to the report form proxy through the context built above.
            UIFormProxy<ConsultationRapportTraitmtFormProxy>.Instance.ShowConsultRapportTraitmt(consultationRapportTraitement);
        }

        /// <summary>
        /// Initialise la classe de fourniture de donnees pour Ecriture.
        /// </summary>
        /// <returns>Resultat de l'initialisation.</returns>
        private BusinessResult InitialisateurFournisseurDonneesEcriture()
        {
            // Only used to supply its EcritureRules to the provider setup below.
            EcritureRulesManager brRegleEcriture = new EcritureRulesManager();
            BusinessResult<Dossier> brDossier = InstanceFor<DossierDataProvider>().ChargerDossierCourant(UIContext.GetContext(this).DossierId);
            // Fallback value: if the dossier load fails or returns null, EtalonId is a new random
            // Guid instead of the dossier's Id.
            Guid idDeventuelEtalon = Guid.NewGuid();

            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                idDeventuelEtalon = brDossier.Value.Id;
            }

            // Mask and standard are left null. The dossier comes from this module's context, while
            // the user id comes from the default context.
            EcritureRulesManagerParam ecritureRulesParam = new EcritureRulesManagerParam
            {
                DossierId = UIContext.GetContext(this).DossierId,
                EtalonId = idDeventuelEtalon,
                MasqueAAppliquer = null,
                UtilisateurId = UIContext.DefaultContext.UtilisateurId,
                StandardId = null
            };

            // The result goes back to EnregistrerListeEcriture, which stops before any duplication
            // when it fails.
            return FournisseurDonneesEcriture.InitialiserContexteParametrage(ecritureRulesParam, brRegleEcriture.EcritureRules);
        }

        /// <summary>
        /// When true, InitialiserContexte accepts a null contexte by using an empty one; it is
        /// false by default.
        /// </summary>
        public bool TestUiFormProxy
        {
            get
            {
                return _testUiFormProxy;
            }
            set
            {
                _testUiFormProxy = value;
            }
        }

        private bool _testUiFormProxy = false;

        /// <summary>
        /// Years of the selected entries, filled by InitialiserListeExercice up to the first failed
        /// load.
        /// </summary>
        private List<Exercice> ListeExercice { get; set; }
        /// <summary>
        /// The selection being processed. Validation, the reversal swap, saving and the report
        /// counts all read it.
        /// </summary>
        private List<Ecriture> ListeEcriture { get; set; }

        /// <summary>
        /// Resolved through InstanceFor on every read. EnregistrerListeEcriture sets it up through
        /// InitialisateurFournisseurDonneesEcriture before using it for each entry.
        /// </summary>
        private FournisseurDonneesEcriture FournisseurDonneesEcriture
        {
            get
            {
                return InstanceFor<FournisseurDonneesEcriture>();
            }
        }
        #endregion
    }
}

/*
 * Prepares and runs the posting of loan entries: closing ODs, repayment ODs and a transfer for the
 * tax return (liasse). Initialiser must run first. It loads the exercise that contains the end
 * date and sets the period. It asks the loan service which simulation and associate cases exist,
 * fills journal codes from the loan preferences and may start editing. Transferer then checks the
 * chosen journals through VerifierSelectionJnlPourTransfert, which can ask the user to confirm a
 * journal type. It then computes the loan charges, posts the entries, runs the liasse transfer,
 * records what was posted and sends notifications. The two calls share DateDebut, DateFin,
 * ExerciceCourant and the current entity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Dictionnaire;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Interop;
using Lanlavik.Compta.ComptaGenerale.Emprunt.PassageEcrituresEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.PassageEcrituresEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public partial class PassageEcrituresEmpruntModule : UIItemModule<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView>, INotificationModule
    {
        /// <summary>
        /// Null until the NotificationManager property first reads it; that property creates it
        /// once and reuses it for later calls.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// The constructor only chooses the base module option; all set-up of period, journals and
        /// flags happens in Initialiser, which must be called before Transferer.
        /// </summary>
        public PassageEcrituresEmpruntModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
        }

        /// <summary>
        /// Retourne une instance de <see cref="ExerciceDataProvider"/>.
        /// </summary>
        public ExerciceDataProvider ExercicesataProvider
        {
            // Resolved through InstanceFor with the same description as the ExerciceDataProvider
            // property below, so both properties make the same lookup. Initialiser and Transferer
            // both read the exercise through this one.
            get
            {
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Retourne une instance de <see cref="ExerciceDataProvider"/>.
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                // Same lookup as ExercicesataProvider above.
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Retourne une instance de <see cref="CompteDataProvider"/>.
        /// </summary>
        public CompteDataProvider CompteProvider
        {
            get
            {
                // Used at the end of Transferer to invalidate the account cache for the dossier
                // and the exercise that was loaded.
                return InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// Start of the posting period. Initialiser sets it from its argument or, when a situation
        /// date exists, from the start of the current exercise. Transferer passes it to both the
        /// charge calculation and the entry transfer.
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// End of the posting period. Transferer uses it to find the exercise again, and it becomes
        /// the reference date (DtRefTransf) of every posting record saved after a transfer.
        /// </summary>
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Holds the mode given to Initialiser; the same flag is passed there to
        /// ChargerInformationsDernieresEcrituresPassees.
        /// </summary>
        public bool ModeComplet { get; set; }

        /// <summary>
        /// This flag and the two below are filled from the out values of
        /// InitialiserPassageEcriture, and only after that call reports no violation.
        /// </summary>
        public bool PresenceEmpruntSimulationEntreprise { get; set; }

        public bool PresenceEmpruntSimulationAssocie { get; set; }

        public bool PresenceEmpruntsAssocie { get; set; }

        /// <summary>
        /// Obtient ou définit l'Exercice courant.
        /// </summary>
        public Exercice ExerciceCourant { get; set; }

        /// <summary>
        /// Méthode appelée avant l'affichage du module il faut ainsi recalculer les champs affichés
        /// </summary>
        /// <param name="modeComplet">Variable pour savoir en quel mode on se trouve (mode complet)</param>
        /// <param name="simulation">Variable pour savoir si on est en simulation</param>
        public bool Initialiser(bool modeComplet, DateTime dateDebut, DateTime dateFin, bool simulation)
        {
            // Collects violations from the exercise lookup. It is reused later as the out argument
            // of InitialiserPassageEcriture, which assigns it again.
            BusinessResult result = new BusinessResult();

            // A new entity is created on each call, so choices made during an earlier call are
            // dropped before the defaults and preferences are applied again.
            this.CurrentEntity = new PassageEcrituresEmpruntVisuel();

            // Looks for the exercise containing dateFin, filtered on the id of the enterprise
            // dossier of the current dossier.
            BusinessResult<Exercice> exerciceResult = this.ExercicesataProvider.ChargerExerciceParDate(new FiltreExercice() { DossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DossierEntreprise.Id }, dateFin);
            result.Merge(exerciceResult);
            // ExerciceCourant is replaced only when an exercise is found. If none covers dateFin,
            // the property keeps its previous value, which is null on a first call, and this code
            // adds no violation.
            if (result.IsSuccess && exerciceResult.Value.IsNotNull())
            {
                this.ExerciceCourant = exerciceResult.Value;
            }
            if (result.HasViolations())
            {
                // Shows the violations to the user. Returning false tells the caller the module is
                // not ready, and no later step of this method runs.
                this.ThrowBusinessResult(result);
                return false;
            }

            // On affiche la général la date de début correspond à la date de début de l'exercice
            this.DateDebut = dateDebut;
            this.DateFin = dateFin;

            DateTime? dateSituation = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation;
            // When a situation date exists, it overrides the dates received. The period then runs
            // from the start of the current exercise, when one is known, to the situation date.
            if (dateSituation.HasValue)
            {
                // Example: called with 01/01 to 31/12 and a situation date of 30/06 in an exercise
                // starting 01/01, the period becomes 01/01 to 30/06. With no known exercise, the
                // start given by the caller is kept.
                this.DateDebut = this.ExerciceCourant.IsNotNull() ? this.ExerciceCourant.DtDeb : dateDebut;
                this.DateFin = dateSituation.Value;
            }

            // Stored after the dates so a call that fails on the exercise lookup leaves the
            // previous mode unchanged.
            ModeComplet = modeComplet;

            // Mémorise si des emprunts contractés par l'entreprise ont une simulation et/ou si des emprunts contractés par les associés ont une simulation
            bool presenceEmpruntSimulationEntreprise;
            bool presenceEmpruntSimulationAssocie;
            bool presenceEmpruntAssocie;
            // For the dossier of the UI context, the loan service reports three things. It says
            // whether enterprise loans have a simulation and whether associate loans have one. It
            // also says whether associate loans exist. Its result replaces the earlier one, so the
            // check below only sees this service's violations.
            Lanlavik.ServiceModel.ServiceProviderHelper<IEmpruntService>.Instance.InitialiserPassageEcriture(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, out presenceEmpruntSimulationEntreprise, out presenceEmpruntSimulationAssocie, out presenceEmpruntAssocie, out result);
            if (result.HasViolations())
            {
                this.ThrowBusinessResult(result);
                return false;
            }
            // These three properties are assigned only after the violation check, so a failed
            // service call leaves their previous values in place.
            this.PresenceEmpruntSimulationEntreprise = presenceEmpruntSimulationEntreprise;
            this.PresenceEmpruntSimulationAssocie = presenceEmpruntSimulationAssocie;
            this.PresenceEmpruntsAssocie = presenceEmpruntAssocie;
            // The closing OD is evaluated only when its section is visible. Otherwise
            // ODClotureActif keeps the value of the newly created entity.
            if (this.CurrentItem.VisibiliteODCloture == Visibility.Visible)
            {
                bool decDissociees;
                // The interop sender is disposed by the using block right after the single
                // variable read.
                using (DictionnaireServiceInteropSender serviceInteropSender = new DictionnaireServiceInteropSender())
                {
                    // The dictionary variable is read for the current dossier code and converted
                    // to a boolean.
                    decDissociees = DictionnaireServiceInteropSender.ConvertToBoolean(serviceInteropSender.LireVariable("DECLA", Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeDossier, "DECLA.OPTDISR"));
                }

                // When the variable converts to true, the closing OD starts unchecked; when it
                // converts to false, it starts checked.
                CurrentEntity.ODClotureActif = !decDissociees;
            }
            // The repayment OD and the liasse transfer start active exactly when their sections
            // are visible, with no further condition.
            CurrentEntity.ODRemboursementActif = (this.CurrentItem.VisibiliteODRemboursement == Visibility.Visible);
            CurrentEntity.TransfertLiasseActif = (this.CurrentItem.VisibiliteTransfertLiasse == Visibility.Visible);

            // Missing preference values become false through GetValueOrDefault, so both options
            // start unchecked when the preference is unset.
            this.CurrentEntity.ODClotureInteretsRetard = ManagerPreferenceEmprunt.Instance.EntitePreference.GestionEcritureInteretRetard.GetValueOrDefault();
            this.CurrentEntity.ODClotureCapitalNonRembourse = ManagerPreferenceEmprunt.Instance.EntitePreference.GestionEcritureCapitalRetard.GetValueOrDefault();

            // Each simulation flag is true only when the caller asked for simulation and the
            // matching simulation option is visible. Example: simulation true with the closing
            // simulation hidden gives ODClotureSimulation false.
            this.CurrentEntity.ODClotureSimulation = this.CurrentItem.VisibiliteSimulationCloture == Visibility.Visible && simulation;
            this.CurrentEntity.ODRemboursementSimulation = this.CurrentItem.VisibiliteSimulationRemboursement == Visibility.Visible && simulation;

            // Journal choice for the closing OD. Situation journals (Sit) are used when the
            // closing OD is in simulation or the dossier has a situation; otherwise the Ext
            // journals are used. The enterprise and associate journals always get separate codes.
            if (this.CurrentEntity.ODClotureSimulation || this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).SituationExiste)
            {
                this.CurrentEntity.ODClotureJournal = ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureSitEntr;
                this.CurrentEntity.ODClotureJournalAssocie = ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureSitAssocie;
            }
            else
            {
                this.CurrentEntity.ODClotureJournal = ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureExtEntr;
                this.CurrentEntity.ODClotureJournalAssocie = ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureExtAssocie;
            }

            // Same choice for the repayment journals, driven by the repayment simulation flag
            // instead of the closing one.
            if (this.CurrentEntity.ODRemboursementSimulation || this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).SituationExiste)
            {
                this.CurrentEntity.ODRemboursementJournal = ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembtSit;
                this.CurrentEntity.ODRemboursementJournalAssocie = ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembtSitAssocie;
            }
            else
            {
                this.CurrentEntity.ODRemboursementJournal = ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembt;
                this.CurrentEntity.ODRemboursementJournalAssocie = ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembtAssocie;
            }

            // Loads the details of the last posted entries for the given mode before deciding
            // whether editing starts.
            this.CurrentItem.ChargerInformationsDernieresEcrituresPassees(modeComplet);

            // avant de réactiver le démarrage automatique du module, on vérifie qu'il est toujours d'actualité avec la préférence
            // on démarre en édition uniquement si l'une des actions sont autorisés (OD Cloture/OD Remboursement/Transfert Liasse) et si les éléments obligatoires sont renseignées
            if (this.EditState == EditState.None)
            {
                // Editing starts automatically only when the module is not already editing and at
                // least one of the three actions is active.
                if ((this.CurrentEntity.ODClotureActif || this.CurrentEntity.ODRemboursementActif || this.CurrentEntity.TransfertLiasseActif))
                {
                    // initOk turns false at the first visible journal left empty, and the initOk
                    // guards skip the later checks. Example: closing OD active with a visible,
                    // empty enterprise journal gives false, so BeginEdit is not called.
                    bool initOk = true;
                    if (this.CurrentEntity.ODClotureActif)
                    {
                        if (this.CurrentItem.VisibiliteJournalClotureEntreprise == Visibility.Visible)
                        {
                            initOk = !string.IsNullOrEmpty(this.CurrentEntity.ODClotureJournal);
                        }
                        if (initOk && this.CurrentItem.VisibiliteJournalClotureAssocie == Visibility.Visible)
                        {
                            initOk = !string.IsNullOrEmpty(this.CurrentEntity.ODClotureJournalAssocie);
                        }
                    }
                    // The repayment journals are checked only if the closing journals passed,
                    // following the same visible-and-empty rule.
                    if (initOk && this.CurrentEntity.ODRemboursementActif)
                    {
                        if (this.CurrentItem.VisibiliteJournalRemboursementEntreprise == Visibility.Visible)
                        {
                            initOk = !string.IsNullOrEmpty(this.CurrentEntity.ODRemboursementJournal);
                        }
                        if (initOk && this.CurrentItem.VisibiliteJournalRemboursementAssocie == Visibility.Visible)
                        {
                            initOk = !string.IsNullOrEmpty(this.CurrentItem.ODRemboursementJournalAssocie);
                        }
                    }
                    if (initOk)
                    {
                        // When any required journal is empty, the module stays in EditState.None
                        // and the user has to begin editing.
                        this.BeginEdit();
                    }
                }
            }

            // True means initialisation completed, whether or not editing was started.
            return true;
        }

        /// <summary>
        /// Vérifie si les journaux ont été sélectionnés pour le transfert.
        /// </summary>
        /// <returns></returns>
        private BusinessResult<bool> VerifierSelectionJnlPourTransfert()
        {
            // Value starts true and is lowered only by the type confirmations at the end. Missing,
            // unknown or wrongly classed journals are reported as violations instead.
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = true;
            // entite is captured so each error expression names the entity property to flag.
            var entite = this.CurrentEntity;

            // First step: every visible journal of an active action must have a code. An empty
            // code adds CodeJournalAbsent on that property.
            if (this.CurrentEntity.ODClotureActif)
            {
                if (this.CurrentItem.VisibiliteJournalClotureEntreprise == Visibility.Visible && string.IsNullOrEmpty(this.CurrentEntity.ODClotureJournal))
                {
                    result.AddError<string>(() => entite.ODClotureJournal, BusinessErrorKindsCompta.Journaux.ErreurCodeJournalAbsent, JournauxErrorsCodes.CodeJournalAbsent);
                }
                if (this.CurrentItem.VisibiliteJournalClotureAssocie == Visibility.Visible && string.IsNullOrEmpty(this.CurrentEntity.ODClotureJournalAssocie))
                {
                    result.AddError<string>(() => entite.ODClotureJournalAssocie, BusinessErrorKindsCompta.Journaux.ErreurCodeJournalAbsent, JournauxErrorsCodes.CodeJournalAbsent);
                }
            }
            if (this.CurrentEntity.ODRemboursementActif)
            {
                if (this.CurrentItem.VisibiliteJournalRemboursementEntreprise == Visibility.Visible && string.IsNullOrEmpty(this.CurrentEntity.ODRemboursementJournal))
                {
                    result.AddError<string>(() => entite.ODRemboursementJournal, BusinessErrorKindsCompta.Journaux.ErreurCodeJournalAbsent, JournauxErrorsCodes.CodeJournalAbsent);
                }
                if (this.CurrentItem.VisibiliteJournalRemboursementAssocie == Visibility.Visible && string.IsNullOrEmpty(this.CurrentEntity.ODRemboursementJournalAssocie))
                {
                    result.AddError<string>(() => entite.ODRemboursementJournalAssocie, BusinessErrorKindsCompta.Journaux.ErreurCodeJournalAbsent, JournauxErrorsCodes.CodeJournalAbsent);
                }
            }

            // Default journals let the later steps read ClasseEcriture and TypeJournal even for
            // journals that are not loaded. They are replaced only by journals that load
            // successfully.
            Journal journalClotureEntreprise = new Journal();
            Journal journalClotureAssocie = new Journal();
            Journal journalRemboursementEntreprise = new Journal();
            Journal journalRemboursementAssocie = new Journal();

            // Second step, run only when no code was missing. Each visible journal of an active
            // action is loaded or created by code for the current exercise, using the dossier's
            // account number size.
            if (result.IsSuccess)
            {
                var journalDP = this.InstanceFor<JournalDataProvider>(JournalDataProvider.Description);
                Guid dossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DossierEntreprise.Id;

                BusinessResult<Journal> journalResult;
                if (this.CurrentEntity.ODClotureActif)
                {
                    if (this.CurrentItem.VisibiliteJournalClotureEntreprise == Visibility.Visible)
                    {
                        // ExerciceCourant is dereferenced here, so Initialiser must have found an
                        // exercise before this check runs.
                        journalResult = journalDP.ChargerCreerJournalParCode(dossierId, this.ExerciceCourant.Id, this.CurrentEntity.ODClotureJournal, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                        result.Merge(journalResult);
                        // After any merged error, IsSuccess stays false, so each later journal in
                        // this step also gets a JournalInexistant error, even if its load returned
                        // a value.
                        if (result.IsSuccess && journalResult.Value.IsNotNull())
                        {
                            journalClotureEntreprise = journalResult.Value;
                        }
                        else
                        {
                            result.AddError<string>(() => entite.ODClotureJournal, BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant, JournauxErrorsCodes.JournalInexistant, this.CurrentEntity.ODClotureJournal);
                        }
                    }

                    if (this.CurrentItem.VisibiliteJournalClotureAssocie == Visibility.Visible)
                    {
                        journalResult = journalDP.ChargerCreerJournalParCode(dossierId, this.ExerciceCourant.Id, this.CurrentEntity.ODClotureJournalAssocie, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                        if (result.IsSuccess && journalResult.Value.IsNotNull())
                        {
                            journalClotureAssocie = journalResult.Value;
                        }
                        else
                        {
                            result.AddError<string>(() => entite.ODClotureJournalAssocie, BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant, JournauxErrorsCodes.JournalInexistant, this.CurrentEntity.ODClotureJournalAssocie);
                        }
                    }
                }
                if (this.CurrentEntity.ODRemboursementActif)
                {
                    if (this.CurrentItem.VisibiliteJournalRemboursementEntreprise == Visibility.Visible)
                    {
                        journalResult = journalDP.ChargerCreerJournalParCode(dossierId, this.ExerciceCourant.Id, this.CurrentEntity.ODRemboursementJournal, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                        result.Merge(journalResult);
                        if (result.IsSuccess && journalResult.Value.IsNotNull())
                        {
                            journalRemboursementEntreprise = journalResult.Value;
                        }
                        else
                        {
                            result.AddError<string>(() => entite.ODRemboursementJournal, BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant, JournauxErrorsCodes.JournalInexistant, this.CurrentEntity.ODRemboursementJournal);
                        }
                    }

                    if (this.CurrentItem.VisibiliteJournalRemboursementAssocie == Visibility.Visible)
                    {
                        journalResult = journalDP.ChargerCreerJournalParCode(dossierId, this.ExerciceCourant.Id, this.CurrentEntity.ODRemboursementJournalAssocie, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                        result.Merge(journalResult);
                        if (result.IsSuccess && journalResult.Value.IsNotNull())
                        {
                            journalRemboursementAssocie = journalResult.Value;
                        }
                        else
                        {
                            result.AddError<string>(() => entite.ODRemboursementJournalAssocie, BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant, JournauxErrorsCodes.JournalInexistant, this.CurrentEntity.ODRemboursementJournalAssocie);
                        }
                    }
                }
            }

            // Third step checks the journal class. Enterprise journals must be extra-accounting or
            // mixed, and associate journals extra-accounting or management. The error text lists
            // the two accepted classes from the resources.
            if (result.IsSuccess)
            {
                if (this.CurrentEntity.ODClotureActif)
                {
                    if (this.CurrentItem.VisibiliteJournalClotureEntreprise == Visibility.Visible)
                    {
                        if (new List<ClasseEcriture> { ClasseEcriture.Extracomptable, ClasseEcriture.Mixte }.Contains(journalClotureEntreprise.ClasseEcriture) == false)
                        {
                            result.AddError<string>(() => entite.ODClotureJournal, BusinessErrorKindsCompta.Journaux.ErreurClasseJournalIncorrecte, JournauxErrorsCodes.ClasseJournalIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ClasseMixte") + "," + ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ClasseExtraComptable"));
                        }
                    }
                    if (this.CurrentItem.VisibiliteJournalClotureAssocie == Visibility.Visible)
                    {
                        // Associate journals accept the management class where enterprise journals
                        // accept the mixed class.
                        if (new List<ClasseEcriture> { ClasseEcriture.Extracomptable, ClasseEcriture.Gestion }.Contains(journalClotureAssocie.ClasseEcriture) == false)
                        {
                            result.AddError<string>(() => entite.ODClotureJournalAssocie, BusinessErrorKindsCompta.Journaux.ErreurClasseJournalIncorrecte, JournauxErrorsCodes.ClasseJournalIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ClasseGestion") + "," + ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ClasseExtraComptable"));
                        }
                    }
                }
                if (this.CurrentEntity.ODRemboursementActif)
                {
                    if (this.CurrentItem.VisibiliteJournalRemboursementEntreprise == Visibility.Visible)
                    {
                        // Repayment journals follow the same class rules as closing journals,
                        // enterprise and associate alike.
                        if (new List<ClasseEcriture> { ClasseEcriture.Extracomptable, ClasseEcriture.Mixte }.Contains(journalRemboursementEntreprise.ClasseEcriture) == false)
                        {
                            result.AddError<string>(() => entite.ODRemboursementJournal, BusinessErrorKindsCompta.Journaux.ErreurClasseJournalIncorrecte, JournauxErrorsCodes.ClasseJournalIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ClasseMixte") + "," + ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ClasseExtraComptable"));
                        }
                    }
                    if (this.CurrentItem.VisibiliteJournalRemboursementAssocie == Visibility.Visible)
                    {
                        if (new List<ClasseEcriture> { ClasseEcriture.Extracomptable, ClasseEcriture.Gestion }.Contains(journalRemboursementAssocie.ClasseEcriture) == false)
                        {
                            result.AddError<string>(() => entite.ODRemboursementJournalAssocie, BusinessErrorKindsCompta.Journaux.ErreurClasseJournalIncorrecte, JournauxErrorsCodes.ClasseJournalIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ClasseGestion") + "," + ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ClasseExtraComptable"));
                        }
                    }
                }
            }

            // Fourth step may ask the user. Closing journals are expected to be ODExtourne and
            // repayment journals ODProduitCharge, and hidden journals count as passing. Because of
            // the && short-circuit, once the user refuses, no further dialog is shown.
            if (result.IsSuccess)
            {
                if (this.CurrentEntity.ODClotureActif)
                {
                    result.Value = this.CurrentItem.VisibiliteJournalClotureEntreprise != Visibility.Visible || VerifierTypeJournal(journalClotureEntreprise.TypeJournal, TypeJournal.ODExtourne, journalClotureEntreprise.ClasseEcriture, this.CurrentEntity.ODClotureJournal, "TypeExtourne", this.CurrentEntity.ODClotureSimulation, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).SituationExiste);
                    result.Value = result.Value && (this.CurrentItem.VisibiliteJournalClotureAssocie != Visibility.Visible || VerifierTypeJournal(journalClotureAssocie.TypeJournal, TypeJournal.ODExtourne, journalClotureAssocie.ClasseEcriture, this.CurrentEntity.ODClotureJournalAssocie, "TypeExtourne", this.CurrentEntity.ODClotureSimulation, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).SituationExiste));

                }
                if (this.CurrentEntity.ODRemboursementActif)
                {
                    // The repayment checks use the repayment simulation flag, so a closing
                    // simulation alone does not change the expected repayment type.
                    result.Value = result.Value && (this.CurrentItem.VisibiliteJournalRemboursementEntreprise != Visibility.Visible || VerifierTypeJournal(journalRemboursementEntreprise.TypeJournal, TypeJournal.ODProduitCharge, journalRemboursementEntreprise.ClasseEcriture, this.CurrentEntity.ODRemboursementJournal, "TypeOD", this.CurrentEntity.ODRemboursementSimulation, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).SituationExiste));
                    result.Value = result.Value && (this.CurrentItem.VisibiliteJournalRemboursementAssocie != Visibility.Visible || VerifierTypeJournal(journalRemboursementAssocie.TypeJournal, TypeJournal.ODProduitCharge, journalRemboursementAssocie.ClasseEcriture, this.CurrentEntity.ODRemboursementJournalAssocie, "TypeOD", this.CurrentEntity.ODRemboursementSimulation, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).SituationExiste));
                }
            }

            // Transferer proceeds only when this result has no violations and its Value is true.
            return result;
        }

        /// <summary>
        /// Returns false only when the user declines a confirmation. When simulation or a situation
        /// applies, the expected type becomes Simulation. A dialog then appears only if the journal
        /// type differs and the journal is not extra-accounting. Example: a situation exists and
        /// the journal is ODExtourne with class Mixte, so the dialog is shown. Outside simulation
        /// and situation, no comparison leads to a dialog and the result is true.
        /// </summary>
        private static bool VerifierTypeJournal(TypeJournal typeJournalSaisi, TypeJournal typeJournalAttendu, ClasseEcriture classeEcritureSaisi, string codeJounalSaisi, string ressourceTypeJournalAttendu, bool simulation, bool situationExiste)
        {
            string typeRessource;
            TypeJournal typeJournalAttenduCalcule = typeJournalAttendu;
            if (simulation || situationExiste)
            {
                typeJournalAttenduCalcule = TypeJournal.Simulation;
                // Resource suffix that names the expected type inside the confirmation message.
                typeRessource = "TypeSituation";
            }
            else
            {
                typeRessource = ressourceTypeJournalAttendu;
            }
            if (typeJournalSaisi != typeJournalAttenduCalcule && (simulation || situationExiste) && classeEcritureSaisi != ClasseEcriture.Extracomptable)
            {
                // The message is formatted with the journal code typed by the user and the
                // localised name of the expected type.
                var confirm = string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal.ConfirmationPourContinuerAvecTypeJournalIncoherent"), codeJounalSaisi, ApplicationResources.Instance.GetString("ComptaGenerale.Common.Journal." + typeRessource));
                //Propose Ok et Annuler
                if (Lanlavik.Windows.DialogBox.DialogBoxService.Confirm(confirm) != (MessageBoxResult.OK))
                {
                    // Any answer other than OK, such as Cancel or closing the dialog, makes the
                    // check fail and stops the transfer.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Met à jour les informations des écritures passées ou transférées.
        /// </summary>
        /// <param name="nbEcritures">Nombre d'écritures passées/transférées.</param>
        /// <param name="nbTransferts">Nombre de transferts de valeur</param>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        private void MiseAJourInformationsEcrituresPassees(int nbEcritures, int nbTransferts, int domaineId, Guid dossierId, Guid exerciceId)
        {
            // One record is built per action that produced something. Closing and repayment both
            // depend on the shared entry count, and the liasse transfer depends on nbTransferts.
            // Example: both ODs active, 5 entries and no transfer give two records, CLOTURE and
            // REMB.
            var listeInfoEcritures = new List<InfoEcritureModule>();
            if (this.CurrentItem.ODClotureActif && nbEcritures != 0)
            {
                listeInfoEcritures.Add(CreationInfoEcriture(domaineId, dossierId, exerciceId, EnumEmetteurTransf.CLOTURE, this.CurrentItem.ODClotureSimulation, this.DateFin));
            }
            if (this.CurrentItem.ODRemboursementActif && nbEcritures != 0)
            {
                listeInfoEcritures.Add(CreationInfoEcriture(domaineId, dossierId, exerciceId, EnumEmetteurTransf.REMB, this.CurrentItem.ODRemboursementSimulation, this.DateFin));
            }
            if (this.CurrentItem.TransfertLiasseActif && nbTransferts != 0)
            {
                // Liasse transfer records are always stored as non-simulation.
                listeInfoEcritures.Add(CreationInfoEcriture(domaineId, dossierId, exerciceId, EnumEmetteurTransf.TRANSFERT, false, this.DateFin));
            }

            // The service is called even with an empty list. The notification follows only when
            // CheckBusinessResult reports a successful save.
            if (this.CheckBusinessResult(ServiceProviderHelper<IEcriModuleService>.Instance.EnregistrerListeInfoEcriModule(listeInfoEcritures)))
            {
                this.NotifierModifEcriture();
            }
        }

        /// <summary>
        /// Each record is tagged with the Emprunt module, the period end as reference date and the
        /// current local time as transfer time.
        /// </summary>
        private static InfoEcritureModule CreationInfoEcriture(int domaineId, Guid dossierId, Guid exerciceId, EnumEmetteurTransf emetteur, bool simulation, DateTime dateFin)
        {
            return new InfoEcritureModule
                       {
                           DomaineId = domaineId,
                           DossierId = dossierId,
                           ExerciceId = exerciceId,
                           ModuleComptaId = EnumModuleCompta.Emprunt,
                           DtRefTransf = dateFin,
                           DtTransf = DateTime.Now,
                           EmetteurTransfId = emetteur,
                           EstSimulation = simulation
                       };
        }

        /// <summary>
        /// Fait le transfert des écritures
        /// </summary>
        public bool Transferer()
        {
            // The id of the current dossier from the context is used for every service call in
            // this method.
            Guid dossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;

            // The period and the user's choices are read once into locals and passed unchanged to
            // the services below.
            DateTime debutPeriode = this.DateDebut;
            DateTime finPeriode = this.DateFin;
            bool odCloture = this.CurrentEntity.ODClotureActif;
            bool odRemboursementActif = this.CurrentEntity.ODRemboursementActif;
            bool tranfertActif = this.CurrentEntity.TransfertLiasseActif;
            bool simulationCloture = this.CurrentEntity.ODClotureSimulation;
            bool simulationRemboursement = this.CurrentEntity.ODRemboursementSimulation;
            // The visibility of each journal becomes a flag telling the transfer service whether
            // the enterprise or associate journal applies.
            bool journalClotureEntreprise = this.CurrentItem.VisibiliteJournalClotureEntreprise == Visibility.Visible;
            bool journalClotureAssocie = this.CurrentItem.VisibiliteJournalClotureAssocie == Visibility.Visible;
            string journalClotureAssocieCode = this.CurrentEntity.ODClotureJournalAssocie;
            string journalClotureEntrepriseCode = this.CurrentEntity.ODClotureJournal;
            bool odInteretsRetard = this.CurrentEntity.ODClotureInteretsRetard;
            bool odCapitalNonRembourse = this.CurrentEntity.ODClotureCapitalNonRembourse;
            bool journalOdRemboursementEntreprise = this.CurrentItem.VisibiliteJournalRemboursementEntreprise == Visibility.Visible;
            bool journalOdRemboursementAssocie = this.CurrentItem.VisibiliteJournalRemboursementAssocie == Visibility.Visible;
            string journalOdRemboursementEntrepriseCode = this.CurrentEntity.ODRemboursementJournal;
            string journalOdRemboursementAssocieCode = this.CurrentEntity.ODRemboursementJournalAssocie;

            // Validation may show confirmation dialogs. Nothing is posted unless it reports no
            // violations and a true Value.
            var selectionJnlResult = this.VerifierSelectionJnlPourTransfert();
            if (this.CheckBusinessResult(selectionJnlResult) && selectionJnlResult.Value)
            {
                // Stays 0 when no OD is active or a step fails. It drives the final message and
                // the closing and repayment posting records.
                int nbEcritures = 0;

                BusinessResult finalResult = new BusinessResult();
                // The wait status is turned off in the finally block, so it is cleared even if a
                // service call throws.
                Wait.EnableWaitStatus();
                try
                {
                    // Reloads the exercise that contains the period end. If none is found without
                    // a violation, the whole block is skipped and the message step still runs with
                    // nbEcritures at 0.
                    var dsResult = this.ExercicesataProvider.ChargerExerciceParDate(new FiltreExercice() { DossierId = dossierId }, finPeriode);
                    finalResult.Merge(dsResult);
                    if (finalResult.IsSuccess && dsResult.Value.IsNotNull())
                    {
                        // Transfère l'emprunt d'entreprise et d'associé
                        if (odCloture || odRemboursementActif)
                        {
                            // Récupère la synthèse des préférences valeur emprunt
                            BusinessResult<CO_PrefEmprunt> dataResult = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEmprunt>)ServiceProviderHelper<IEmpruntService>.Instance).ChargerSynthesePreferenceValeur(dossierId);
                            // The synthesis of the loan preference values for the dossier is
                            // passed as-is to the charge calculation.
                            finalResult.Merge(dataResult);

                            if (finalResult.IsSuccess)
                            {
                                BusinessResult<List<InfoChargeClotureEmprunt>> empruntResult;
                                List<Emprunt> empruntEntreprise;
                                List<DonneesCalculeesEmpruntConsultationEmprunt> donneesCalculeesListeEmprunts;
                                // Charges are requested for both enterprise and associate loans in
                                // a single call.
                                List<EnumCategorieEmprunt> categories = new List<EnumCategorieEmprunt>();
                                categories.Add(EnumCategorieEmprunt.Entreprise);
                                categories.Add(EnumCategorieEmprunt.Associe);

                                // The same period is passed twice. The simulation argument is true
                                // when either OD is in simulation, and the stage passed is
                                // Prevision. The out lists of loans and computed data are passed
                                // to the transfer along with the charges.
                                empruntResult = ServiceProviderHelper<IEmpruntCalculChargesService>.Instance.ObtenirChargesPassageEcritures(dossierId,
                                                                                                                                            dsResult.Value.Id,
                                                                                                                                            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
                                                                                                                                            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
                                                                                                                                            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                                                                                                                                            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                                                                                                                            this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                                                                                                                                            dataResult.Value,
                                                                                                                                            debutPeriode,
                                                                                                                                            finPeriode,
                                                                                                                                            debutPeriode,
                                                                                                                                            finPeriode,
                                                                                                                                            simulationCloture || simulationRemboursement,
                                                                                                                                            true,
                                                                                                                                            out empruntEntreprise,
                                                                                                                                            out donneesCalculeesListeEmprunts,
                                                                                                                                            categories,
                                                                                                                                            EnumStadeRemboursementEmprunt.Prevision);
                                // A failure here leaves nbEcritures at 0 and skips the entry
                                // transfer, but the liasse transfer below still runs.
                                finalResult.Merge(empruntResult);

                                if (finalResult.IsSuccess)
                                {
                                    // Entries are generated from the charges, loans and computed
                                    // data, with the journal codes and flags captured at the
                                    // start. The returned int is the number of entries posted.
                                    BusinessResult<int> transfertResult = ServiceProviderHelper<ITransfertEcritureContratService>.Instance.TransfererEcrituresEmprunts(
                                                                                                                                  dossierId,
                                                                                                                                  this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
                                                                                                                                  this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
                                                                                                                                  this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                                                                                                                                  Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
                                                                                                                                  debutPeriode,
                                                                                                                                  finPeriode,
                                                                                                                                  this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                                                                                                                  (int)this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                                                                                                                                  odCloture,
                                                                                                                                  journalClotureEntreprise,
                                                                                                                                  journalClotureEntrepriseCode,
                                                                                                                                  journalClotureAssocie,
                                                                                                                                  journalClotureAssocieCode,
                                                                                                                                  simulationCloture,
                                                                                                                                  odInteretsRetard,
                                                                                                                                  odCapitalNonRembourse,
                                                                                                                                  odRemboursementActif,
                                                                                                                                  journalOdRemboursementEntreprise,
                                                                                                                                  journalOdRemboursementEntrepriseCode,
                                                                                                                                  journalOdRemboursementAssocie,
                                                                                                                                  journalOdRemboursementAssocieCode,
                                                                                                                                  simulationRemboursement,
                                                                                                                                  empruntEntreprise,
                                                                                                                                  empruntResult.Value,
                                                                                                                                  donneesCalculeesListeEmprunts
                                                                                                                                  );
                                    finalResult.Merge(transfertResult);

                                    if (finalResult.IsSuccess)
                                    {
                                        // Stored only on success; it is compared with zero for the
                                        // message and for the posting records.
                                        nbEcritures = transfertResult.Value;
                                    }
                                }
                            }
                        }

                        // Charges de liasses fiscales
                        int nbTransferts = 0;
                        // The liasse transfer depends only on its own flag. It runs even when the
                        // OD part has already failed, and its result is merged into the same final
                        // result.
                        if (tranfertActif)
                        {
                            // The interop sender is disposed when the using block ends, after the
                            // single transfer call.
                            using (var service = new EmpruntInteropServiceSender())
                            {
                                BusinessResult liasseResult;
                                nbTransferts = service.TransfererPourLiasse(dossierId, dsResult.Value, finPeriode, out liasseResult);
                                finalResult.Merge(liasseResult);
                            }
                        }

                        // Posting records are saved only when every step so far succeeded.
                        if (finalResult.IsSuccess)
                        {
                            this.MiseAJourInformationsEcrituresPassees(nbEcritures, nbTransferts, Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine, dossierId, dsResult.Value.Id);
                        }
                        // Runs whenever an exercise was found, whatever the outcome of the
                        // transfers.
                        this.CompteProvider.InvaliderCache(dossierId, dsResult.Value.Id);
                    }
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }

                // On failure, CheckBusinessResult handles the violations and the method falls
                // through to return false.
                if (this.CheckBusinessResult(finalResult))
                {
                    string msg;
                    // Example: the closing OD is active and the service posts 0 entries, so the
                    // "nothing to transfer" message appears and no notification is sent. A
                    // liasse-only transfer always reaches the completion branch.
                    if ((odCloture || odRemboursementActif) && nbEcritures == 0)
                    {
                        msg = ObtenirResx("AucuneEcritureATransferer");
                    }
                    else
                    {
                        // Queues and sends MiseAJourDA here as well as in NotifierModifEcriture,
                        // which runs after the records are saved.
                        NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.MiseAJourDA);
                        NotificationManager.EnvoyerMessages();
                        msg = ObtenirResx("TransfertTermine");
                    }
                    Lanlavik.Windows.DialogBox.ShowMessage(msg, MessageBoxButton.OK);
                    // True after any successful run, including one that found nothing to transfer.
                    return true;
                }
            }
            // Reached on missing or wrong journals, a declined confirmation, or a failed step.
            return false;
        }

        /// <summary>
        /// Adds the form prefix to the name; for example, "TransfertTermine" reads
        /// ComptaGenerale.Emprunt.PassageEcrituresEmpruntForm.TransfertTermine.
        /// </summary>
        public static string ObtenirResx(string nomRessource)
        {
            return ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.PassageEcrituresEmpruntForm." + nomRessource);
        }

        #region Notification Module
        /// <summary>
        /// Created on first access and set to listen to no message types, so this module only sends
        /// notifications.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (this._notificationManager.IsNull())
                {
                    this._notificationManager = new NotificationManager();
                    this._notificationManager.TypesMessageAEcouter = TypeMessageNotification.None;
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Queues a single MiseAJourDA message and sends it at once, flushing whatever the manager
        /// has queued.
        /// </summary>
        void NotifierModifEcriture()
        {
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.MiseAJourDA);
            NotificationManager.EnvoyerMessages();
        }

        /// <summary>
        /// Left empty; the manager created above is set to listen to no message types.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            // rien
        }
        #endregion
    }
}

/*
 * Posts contract-related accounting entries for the current file and can also transfer tax-return
 * data for it. Three postings are possible: closing adjustments, rent entries and restatement
 * adjustments. Parametres must be set first: its setter pushes the simulation flag into the
 * current item and clears the cached fiscal year, which ExerciceCourant then reloads from
 * Parametres.DateFin. ChargerPreferences fills default journals, labels and flags from the
 * contract preferences, picking the rent-only set or the closing set from the same parameters.
 * TransfertEcrituresContrat makes one posting call, may then run the tax-return transfer, records
 * which operations succeeded and ends with a message, sending change notifications through a
 * NotificationManager created on first use.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Contrat.Interop;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Works on a TransfertEcrituresContrat item and its view, and takes part in notifications as
    /// an INotificationModule through the NotificationManager property and TraiterMessagesRecus.
    /// </summary>
    public class SaisieTransfertEcrituresContratModule : UIItemModule<PassageEcritures.EntitiesVisuel.TransfertEcrituresContrat, SaisieTransfertEcrituresContrat.TransfertEcrituresContratView>, LibrairiesTechniques.Notifications.INotificationModule
    {
        /// <summary>
        /// Read once, in the constructor, for the file in the default context; nothing in this
        /// class refreshes it afterwards.
        /// </summary>
        private bool presenceContratSimulation;

        /// <summary>
        /// Cache behind ExerciceCourant: null means not loaded yet, not found, or cleared by the
        /// Parametres setter.
        /// </summary>
        private Periodes.Exercices.Exercice exerciceCourant;

        /// <summary>
        /// ChargerInformationsDernieresEcrituresPassees, ExerciceCourant and ChargerPreferences
        /// read members of this without a null check. TransfertEcrituresContrat does the same once
        /// it is past its first early return, so assign it before calling any of them.
        /// </summary>
        private PassageEcritures.EntitiesVisuel.ParametresTransfertEcrituresContrat parametres;

        /// <summary>
        /// These start as true or empty. ChargerPreferencesLoyer overwrites only the rent fields,
        /// and ChargerPreferencesCloture overwrites only the closing, restatement and account
        /// fields, so the subset for the other mode keeps these starting values.
        /// </summary>
        private bool gestionPrestationsAnnexesSurLoyers = true;
        private bool gestionAssurancesSurEcrituresLoyers = true;
        private bool gestionAnalytiqueSurEcrituresLoyers = true;
        private bool gestionAnalytiqueEcritureODCloture = true;
        private bool gestionAnalytiqueEcritureRetraitement = true;
        private string libelleEnteteEcritureLoyer = string.Empty;
        private string libelleEnteteEcritureODCloture = string.Empty;
        private string libelleEnteteEcritureRetraitement = string.Empty;
        private string libelleMvtEcritureLoyer = string.Empty;
        private string libelleMvtEcritureODCloture = string.Empty;
        private string libelleMvtEcritureRetraitement = string.Empty;
        /// <summary>
        /// Account numbers come from the closing preferences only; in rent-only mode they stay
        /// empty.
        /// </summary>
        private string compteAmortissements = string.Empty;
        private string compteChargesFinancieres = string.Empty;

        public SaisieTransfertEcrituresContratModule()
            : base(Windows.Data.UIModuleBaseOptions.NotNotifyEditing)
        {
            CurrentEntity = new PassageEcritures.EntitiesVisuel.TransfertEcrituresContrat();
            
            // The out result r is checked by ThrowBusinessResult right after the call, so the
            // outcome of the query is handled before the constructor returns.
            presenceContratSimulation = ServiceProviderHelper<ITransfertEcritureContratService>.Instance.ObtenirPresenceContratSimulation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out var r);
            ThrowBusinessResult(r);
        }

        public void ChargerInformationsDernieresEcrituresPassees()
        {
            // The rent-only flag tells the item which kind of last posted entries to load, so the
            // summary matches the current mode.
            CurrentItem.ChargerInformationsDernieresEcrituresPassees(Parametres.EcrituresLoyerUniquement);
        }

        #region Propriétés

        public bool PresenceContratSimulation
        {
            get
            {
                return presenceContratSimulation;
            }
        }

        /// <summary>
        /// The fiscal year of the current file that contains Parametres.DateFin, loaded on first
        /// read. TransfertEcrituresContrat treats a null result as a reason to stop and return
        /// false.
        /// </summary>
        public Periodes.Exercices.Exercice ExerciceCourant
        {
            get 
            {
                if (exerciceCourant == null)
                {
                    FiltreExercice filtre = new FiltreExercice();
                    filtre.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                    BusinessResult<Periodes.Exercices.Exercice> r = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, Parametres.DateFin);
                    // The year is cached only when the load succeeds and finds a year. Otherwise
                    // null is returned and the lookup runs again on the next read, so a failed
                    // load is retried rather than remembered.
                    if (CheckBusinessResult(r) && r.Value != null)
                    {
                        exerciceCourant = r.Value;
                    }
                }
                return exerciceCourant; 
            }
        }

        public PassageEcritures.EntitiesVisuel.ParametresTransfertEcrituresContrat Parametres
        {
            get { return parametres; }
            set
            {
                // A null value is stored as is, but it neither changes the item's simulation
                // context nor clears the cached year.
                parametres = value;
                if (parametres != null)
                {
                    // The item's simulation context follows the parameters, and the cached year is
                    // dropped so that the next ExerciceCourant read uses the new DateFin. For
                    // example, changing DateFin from one fiscal year into the next makes
                    // ExerciceCourant load the later year.
                    CurrentItem.EtreContexteSimulation(parametres.Simulation);
                    exerciceCourant = null;
                }
            }
        }

        public bool ModeEcrituresLoyersUniquement
        {
            get
            {
                // This is the null-safe form of Parametres.EcrituresLoyerUniquement and gives
                // false while no parameters are set.
                return Parametres != null && Parametres.EcrituresLoyerUniquement;
            }
        }

        /// <summary>
        /// Tells whether the closing journal can be edited. The situation preferences apply when
        /// the file has a situation or the closing entries are simulated; otherwise the external
        /// ones apply.
        /// </summary>
        public bool AccessibiliteJournalCloture
        {
            get 
            {
                if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).SituationExiste ||
                    CurrentItem.ODClotureSimulation)
                {
                    // The journal is locked only when the preference makes it mandatory and a
                    // journal is filled in. For example, mandatory with a journal set gives false,
                    // and mandatory with an empty journal gives true, so the user can still pick
                    // one.
                    return !ManagerPreferenceContrat.Instance.EntitePreference.EstJournalODClotureSitObligatoire || string.IsNullOrEmpty(ManagerPreferenceContrat.Instance.EntitePreference.JournalODClotureSit);
                }
                else
                {
                    return !ManagerPreferenceContrat.Instance.EntitePreference.EstJournalODClotureExtObligatoire || string.IsNullOrEmpty(ManagerPreferenceContrat.Instance.EntitePreference.JournalODClotureExt);
                }
            }
        }

        /// <summary>
        /// This is the same rule as AccessibiliteJournalCloture, applied to the rent journal and to
        /// the rent simulation flag.
        /// </summary>
        public bool AccessibiliteJournalLoyers
        {
            get
            {
                if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).SituationExiste ||
                    CurrentItem.EcrLoyerSimulation)
                {
                    return !ManagerPreferenceContrat.Instance.EntitePreference.EstJournalEcritureLoyerSitObligatoire || string.IsNullOrEmpty(ManagerPreferenceContrat.Instance.EntitePreference.JournalEcritureLoyerSit);
                }
                else
                {
                    return !ManagerPreferenceContrat.Instance.EntitePreference.EstJournalEcritureLoyerExtObligatoire || string.IsNullOrEmpty(ManagerPreferenceContrat.Instance.EntitePreference.JournalEcritureLoyerExt);
                }            
            }
        }

        #endregion Propriétés

        /// <summary>
        /// Returns false only when the journal codes are inconsistent or no fiscal year is found.
        /// Returns true when nothing is ticked or when the run reaches its end.
        /// </summary>
        public bool TransfertEcrituresContrat()
        {
            Wait.EnableWaitStatus();
            // Stays 0 when the posting call fails, which changes the final message unless the
            // tax-return transfer is ticked.
            int nbEcritures = 0;
            try
            {
                if (!CurrentItem.ODClotureActif
                    && !CurrentItem.EcrLoyerActif
                    && !CurrentItem.ODRetraitementActif
                    && !CurrentItem.TransfertLiasseActif)
                {
                    // Returning inside the try still runs the finally block, but it skips
                    // AfficherMessageFinTraitement, so no message appears when nothing is ticked.
                    return true;
                }

                // These are the only paths that return false. A failed posting or a failed tax
                // return transfer still returns true, after the error is reported through
                // CheckBusinessResult or the dialogs.
                if (!CurrentItem.ValidationCoherenceCodesJournaux())
                    return false;

                // Reading the property here triggers the lazy load. Later reads in this method
                // reuse the cached year unless it stayed null.
                if (ExerciceCourant == null)
                    return false;

                var context = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                // One call carries the file settings: the two Etalon ids taken from the linked
                // standards, the file type, the VAT flag, the rounding decimals and the
                // account-number length. It also carries the period from the fiscal year start to
                // Parametres.DateFin and, for each operation, its active flag and journal. Closing
                // and restatement each pass their own simulation flag, while rent relies on the
                // global Parametres.Simulation.
                BusinessResult<int> r = ServiceProviderHelper<ITransfertEcritureContratService>.Instance.TransfererEcritures(context.DossierCourant.Id,
                                                                                                                               ExerciceCourant.Id,
                                                                                                                               ContratRules.ObtenirDomaineEtalonEmpruntContratId(context.DossierCourant.ListeLienDossierEtalon),
                                                                                                                               ContratRules.ObtenirEtalonEmpruntContratId(context.DossierCourant.ListeLienDossierEtalon),
                                                                                                                               context.TypeDossier,
                                                                                                                               context.GereTVA,
                                                                                                                               (int)context.NombreDecimalesArrondiMontant,
                                                                                                                               context.TailleNumeroCompte,
                                                                                                                               UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
                                                                                                                               ExerciceCourant.DtDeb,
                                                                                                                               Parametres.DateFin,
                                                                                                                               Parametres.Simulation,
                                                                                                                               CurrentItem.ODClotureActif,
                                                                                                                               CurrentItem.ODClotureJournal,
                                                                                                                               CurrentItem.ODClotureSimulation,
                                                                                                                               CurrentItem.EcrLoyerActif,
                                                                                                                               CurrentItem.EcrLoyerJournal,
                                                                                                                               CurrentItem.ODRetraitementActif,
                                                                                                                               CurrentItem.ODRetraitementJournal,
                                                                                                                               CurrentItem.ODRetraitementSimulation);

                // When the posting call fails, neither the tax-return transfer nor the record of
                // passed entries runs.
                if (CheckBusinessResult(r))
                {
                    nbEcritures = r.Value;

                    //Traitement liasse
                    bool transfertLiasseOK = true;
                    if (CurrentItem.TransfertLiasseActif)
                    {
                        // The tax-return transfer runs only after the posting call succeeded.
                        transfertLiasseOK = TraitementTransfertLiasse(context.DossierCourant.Id, ExerciceCourant.Id);
                    }

                    // The three posting flags are passed exactly as ticked, because the single
                    // service call succeeded as a whole. The tax-return transfer counts only if it
                    // was ticked and also succeeded.
                    MiseAJourInformationsEcrituresPassees(nbEcritures,
                                                          CurrentItem.ODClotureActif,
                                                          CurrentItem.EcrLoyerActif,
                                                          CurrentItem.ODRetraitementActif,
                                                          CurrentItem.TransfertLiasseActif && transfertLiasseOK,
                                                          UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                                                          context.DossierCourant.Id,
                                                          ExerciceCourant.Id);
                }

            }
            finally
            {
                // This also runs on the early returns and on exceptions, so this method never
                // leaves the wait status on.
                Wait.DisableWaitStatus();
            }
            // Reached only past every early return, even when the posting call failed.
            AfficherMessageFinTraitement(nbEcritures);

            return true;
        }

        /// <summary>
        /// Shows "nothing to transfer" only when no entry was produced and the tax-return transfer
        /// was not ticked. For example, 0 entries with the tax-return transfer ticked sends a
        /// ModificationEcritures notification and shows TransfertTermine, even if that transfer
        /// failed.
        /// </summary>
        private void AfficherMessageFinTraitement(int nbEcritures)
        {
            string messageFinTraitement;
            if (nbEcritures == 0 && !CurrentItem.TransfertLiasseActif)
            {
                messageFinTraitement = ObtenirResx("AucuneEcritureATransferer");
            }
            else
            {
                NotificationManager.AjouterMessageAEnvoyer(LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.ModificationEcritures);

                NotificationManager.EnvoyerMessages();

                messageFinTraitement = ObtenirResx("TransfertTermine");
            }

            // The modal message with a single OK button ends the run.
            Lanlavik.Windows.DialogBox.DialogBoxService.ShowMessage(messageFinTraitement, System.Windows.MessageBoxButton.OK);
        }

        /// <summary>
        /// Effectue les appels pour le traitement des ecritures de transfert de la liasse,
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns> si l'opération est en succéès ou non.</returns>
        private bool TraitementTransfertLiasse(Guid dossierId, Guid exerciceId)
        {
            // A missing income category stops the transfer before any service call, with a
            // warning. The caller then does not record a tax-return transfer.
            var context = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            if (string.IsNullOrEmpty(context.CategorieRevenu))
            {
                Lanlavik.Windows.DialogBox.DialogBoxService.Warning(ObtenirResx("CategorieRevenuManquante"));
                return false;
            }

            // Each step merges its result into r, so one failure keeps IsSuccess false for the
            // rest of the steps and decides the return value.
            BusinessResult r = new BusinessResult();

            // The using block disposes the sender on every exit from it, including the early
            // return when the currency is missing.
            using (ContratInteropServiceSender service = new ContratInteropServiceSender())
            {
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercicerResult = null;
                FiltreExercice filtre = new FiltreExercice();
                filtre.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                // Reloads the year by file and year ids rather than reusing ExerciceCourant.
                exercicerResult = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, exerciceId);
                r.Merge(exercicerResult);

                if (r.IsSuccess)
                {
                    var exercice = CloneableManager.DeepCopy<Periodes.Exercices.Exercice>(exercicerResult.Value);
                    var deviseResult = InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseParDefaut();
                    r.Merge(deviseResult);
                    // A successful lookup that finds no default currency also ends with false. The
                    // accumulated result is reported before that return.
                    if (!r.IsSuccess || deviseResult.Value == null)
                    {
                        CheckBusinessResult(r);
                        return false;
                    }
                    BusinessResult result;
                    // The module passes itself to the sender, along with the default currency id.
                    service.TransfererDonneesLiasse(exercice, deviseResult.Value.Id, this, out result);
                    r.Merge(result);

                    if (r.IsSuccess)
                    {
                        var CatRevDEI = EnumCategorieRevenu.DEI.ToString();
                        // The second transfer runs only when the category is not DEI, compared
                        // without regard to case. For example, a category of "dei" skips it, while
                        // any other category first sends a change notification and then transfers.
                        if (!context.CategorieRevenu.Equals(CatRevDEI, StringComparison.InvariantCultureIgnoreCase))
                        {
                            NotifierModifEcriture();
                            service.TransfererDonneesDEILiasse(exercice, this, deviseResult.Value.Id, out result);
                            r.Merge(result);
                        }
                    }

                    // Any accumulated error is reported while still inside the using block, so the
                    // sender is disposed even on failure. The return below tells the caller whether
                    // the transfer succeeded.
                    CheckBusinessResult(r);
                }
                // False whenever any merged step failed, including the year load, in which case
                // none of the later steps ran.
                return r.IsSuccess;
            }

        }

        /// <summary>
        /// Queues a ModificationEcritures message and sends it at once, so the change is sent out
        /// before the code that follows runs.
        /// </summary>
        private void NotifierModifEcriture()
        {
            NotificationManager.AjouterMessageAEnvoyer(LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.ModificationEcritures);

            NotificationManager.EnvoyerMessages();
        }

        #region Méthodes privées

        /// <summary>
        /// Mise à jour des informations sur les derniers écritures passées pour le loyer et la cloture
        /// </summary>
        /// <param name="nbEcritures"></param>
        private void MiseAJourInformationsEcrituresPassees(int nbEcritures,
                                                           bool reussitePassageOdCloture,
                                                           bool reussitePassageLoyers, 
                                                           bool reussitePassageOdRetraitement, 
                                                           bool reussiteTransfertLiasse,
                                                           int domaineId,
                                                           Guid dossierId,
                                                           Guid exerciceId)
        {
            // Saving is skipped only when all four success flags are false and no entry was
            // produced.
            if (reussitePassageOdCloture == false
                && reussitePassageLoyers == false
                && reussitePassageOdRetraitement == false
                && nbEcritures == 0
                && reussiteTransfertLiasse == false)
                return;

            // Holds one record per successful operation, so it has at most four records.
            List<InfoEcritureModule> listInfoEcriture = new List<InfoEcritureModule>();

            if (reussitePassageOdCloture)
            {
                listInfoEcriture.Add(CreationInfoEcriture(EnumEmetteurTransf.TransfertEcrituresODClotture,
                                                          CurrentItem.ODClotureSimulation,
                                                          domaineId,
                                                          dossierId,
                                                          exerciceId));
            }

            if (reussitePassageLoyers)
            {
                listInfoEcriture.Add(CreationInfoEcriture(EnumEmetteurTransf.TransfertEcrituresLoyers,
                                                          CurrentItem.EcrLoyerSimulation,
                                                          domaineId,
                                                          dossierId,
                                                          exerciceId));
            }

            if (reussitePassageOdRetraitement)
            {
                listInfoEcriture.Add(CreationInfoEcriture(EnumEmetteurTransf.TransfertEcrituresOD_Retraitement,
                                                          CurrentItem.ODRetraitementSimulation,
                                                          domaineId,
                                                          dossierId,                                                          
                                                          exerciceId));
            }
            if(reussiteTransfertLiasse)
            { 
                // The tax-return transfer is always recorded as a real transfer, never as a
                // simulation.
                listInfoEcriture.Add(CreationInfoEcriture(EnumEmetteurTransf.TransfertLiasse,
                                                          false,
                                                          domaineId,
                                                          dossierId,
                                                          exerciceId));
            }

            // All records are saved in a single call. The change notification is sent only if that
            // save succeeds.
            if (CheckBusinessResult(ServiceProviderHelper<IEcriModuleService>.Instance.EnregistrerListeInfoEcriModule(listInfoEcriture)))
            {             
                NotifierModifEcriture();
            }
        }

        /// <summary>
        /// Création d'un info sur l'écriture pour le module emprunt
        /// </summary>
        /// <param name="emetteur"></param>
        /// <param name="simulation"></param>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        private InfoEcritureModule CreationInfoEcriture(EnumEmetteurTransf emetteur,
                                                        bool simulation,
                                                        int domaineId,
                                                        Guid dossierId,
                                                        Guid exerciceId)
        {
            // Every record is filed under the Loyers module whichever emitter it has. Its
            // reference date is Parametres.DateFin and its transfer time is the local clock at
            // creation.
            InfoEcritureModule infoEcriture = new InfoEcritureModule();
            infoEcriture.DomaineId = domaineId;
            infoEcriture.DossierId = dossierId;
            infoEcriture.ExerciceId = exerciceId;
            infoEcriture.ModuleComptaId = EnumModuleCompta.Loyers;
            infoEcriture.DtRefTransf = Parametres.DateFin;
            infoEcriture.DtTransf = DateTime.Now;
            infoEcriture.EmetteurTransfId = emetteur;
            infoEcriture.EstSimulation = simulation;

            return infoEcriture;
        }
        #endregion Méthodes privées

        public static string ObtenirResx(string nomRessource)
        {
            // Prefixes the form's resource namespace. For example, "TransfertTermine" is looked up
            // as ComptaGenerale.Contrat.SaisieTransfertEcrituresContratForm.TransfertTermine.
            return Lanlavik.ApplicationResources.Instance.GetString(string.Format("ComptaGenerale.Contrat.SaisieTransfertEcrituresContratForm.{0}", nomRessource));
        }

        /// <summary>
        /// Loads exactly one preference set, chosen by the rent-only parameter. The finally block
        /// releases the functions again even if loading throws.
        /// </summary>
        public void ChargerPreferences()
        {
            try
            {
                // On alloue les fonctions dans le manager de préférence car elles ne sont pas allouées automatiquement
                // quand l'utilisateur est connecté.
                ManagerPreferenceContrat.AllouerFonctions();

                if (Parametres.EcrituresLoyerUniquement)
                {
                    ChargerPreferencesLoyer();
                }
                else
                {
                    ChargerPreferencesCloture();
                }
            }
            finally
            {
                ManagerPreferenceContrat.DesallouerFonctions();
            }
        }

        private void ChargerPreferencesCloture()
        {
            libelleEnteteEcritureODCloture = ManagerPreferenceContrat.Instance.EntitePreference.LibelleEnteteODCloture;
            // The movement label preference is inserted into the LibelleLoyersContrats resource
            // pattern using the current culture.
            libelleMvtEcritureODCloture = string.Format(CultureInfo.CurrentCulture,
                                                        ObtenirResx("LibelleLoyersContrats"),
                                                        ManagerPreferenceContrat.Instance.EntitePreference.LibelleMvtODCloture);
            // An unset preference counts as false here, which replaces the field's starting value
            // of true.
            gestionAnalytiqueEcritureODCloture = ManagerPreferenceContrat.Instance.EntitePreference.GestionAnaODCloture.GetValueOrDefault(false);

            libelleEnteteEcritureRetraitement = ManagerPreferenceContrat.Instance.EntitePreference.LibelleEnteteEcritureRetraitement;
            libelleMvtEcritureRetraitement = ManagerPreferenceContrat.Instance.EntitePreference.LibelleMvtEcritureRetraitement;
            gestionAnalytiqueEcritureRetraitement = ManagerPreferenceContrat.Instance.EntitePreference.GestionAnaEcritureRetraitement.GetValueOrDefault(false);

            compteAmortissements = ManagerPreferenceContrat.Instance.EntitePreference.CptAmort;
            compteChargesFinancieres = ManagerPreferenceContrat.Instance.EntitePreference.CptChgeFinanciere;

            // Pushes the default on/off state and both journals, external and situation, for the
            // closing entries into the item.
            CurrentItem.MiseAjourValeursParDefautOdCloture(ManagerPreferenceContrat.Instance.EntitePreference.GestionODCloture,
                                                           ManagerPreferenceContrat.Instance.EntitePreference.JournalODClotureExt,
                                                           ManagerPreferenceContrat.Instance.EntitePreference.JournalODClotureSit);

            CurrentItem.MiseAjourValeursParDefautOdRetraitement(ManagerPreferenceContrat.Instance.EntitePreference.GestionEcritureRetraitement,
                                                                ManagerPreferenceContrat.Instance.EntitePreference.JournalEcritureRetraitement);

            // In closing mode the item also receives the restatement and tax-return defaults,
            // which rent-only mode never loads.
            CurrentItem.MiseAjourValeursParDefautLiasse(ManagerPreferenceContrat.Instance.EntitePreference.GestionTransfertLiasse);
        }

        private void ChargerPreferencesLoyer()
        { 
            // In rent-only mode only the rent defaults reach the item; the closing, restatement
            // and tax-return defaults are left untouched.
            CurrentItem.MiseAjourValeursParDefautLoyers(ManagerPreferenceContrat.Instance.EntitePreference.GestionEcritureLoyer,
                                                        ManagerPreferenceContrat.Instance.EntitePreference.JournalEcritureLoyerExt,
                                                        ManagerPreferenceContrat.Instance.EntitePreference.JournalEcritureLoyerSit);
           
            libelleEnteteEcritureLoyer = ManagerPreferenceContrat.Instance.EntitePreference.LibelleEnteteEcritureLoyer;
            libelleMvtEcritureLoyer = ManagerPreferenceContrat.Instance.EntitePreference.LibelleMvtEcritureLoyer;

            // As in closing mode, unset preferences become false and replace the starting value of
            // true.
            gestionPrestationsAnnexesSurLoyers = ManagerPreferenceContrat.Instance.EntitePreference.GestionPrest.GetValueOrDefault(false);
            gestionAssurancesSurEcrituresLoyers = ManagerPreferenceContrat.Instance.EntitePreference.GestionAss.GetValueOrDefault(false);
            gestionAnalytiqueSurEcrituresLoyers = ManagerPreferenceContrat.Instance.EntitePreference.GestionAnaEcritureLoyer.GetValueOrDefault(false);
        }

        private LibrairiesTechniques.Notifications.NotificationManager _notificationManager;
        /// <summary>
        /// Created on first access and set to listen to the Aucun message type. In this class it is
        /// used to send ModificationEcritures messages and to process received ones.
        /// </summary>
        public LibrairiesTechniques.Notifications.NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new LibrairiesTechniques.Notifications.NotificationManager();
                    _notificationManager.TypesMessageAEcouter = LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.Aucun;
                }
                return _notificationManager;
            }
        }

        public void TraiterMessagesRecus()
        {
            // Hands any received messages to the manager for processing.
            NotificationManager.TraiterMessages();
        }



    }
}

/*
 * Handles two concerns of the balance consultation module: posing visas on accounts, and keeping
 * one grid layout (format state) per balance tab. The visa methods choose the visa type from
 * EstPrest and EstSupervision, take the visas of the current or listed accounts and hand them to
 * ViserDeviserCpt or back to the caller. On a tab change, the Changing handler snapshots the
 * layout of the tab being left into one of four fields and rebuilds _listeColonneTri; the Changed
 * handler then raises OnTabControlChanged so the view can apply the new tab's state.
 * AppliquerVisibiliteColonnes hides columns that the user's role, missing periods or the missing
 * management journal make meaningless, both in the live grid state and in the four saved tab
 * states.
 */
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>,
        IContexteInitialiseur<ContexteInformationBal>, ISelectionPeriodeTravail, IVueModule, IConsultationBalanceModule, INotificationModule, ICtrlCommentaire
    {

        #region Copilot_Code
        /// <summary>
        /// Written as a side effect by SelectionnerTypeVisa and SelectionnerVisa, so it holds the
        /// type chosen by whichever of them ran last.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa TypeVisaAPoser { get; set; }

        /// <summary>
        /// Maps the role flags to a visa type: neither flag gives VisaClient, EstPrest alone gives
        /// Visa1, and any case with EstSupervision true gives VisaSuperviseur, including
        /// EstSupervision without EstPrest. The same value is stored in TypeVisaAPoser and
        /// returned.
        /// </summary>
        private TypeVisa SelectionnerTypeVisa()
        {
            if (!EstPrest && !EstSupervision)
            {
                this.TypeVisaAPoser = TypeVisa.VisaClient;
                return TypeVisa.VisaClient;
            }
            else if (EstPrest && !EstSupervision)
            {
                this.TypeVisaAPoser = TypeVisa.Visa1;
                return TypeVisa.Visa1;
            }
            else
            {
                this.TypeVisaAPoser = TypeVisa.VisaSuperviseur;
                return TypeVisa.VisaSuperviseur;
            }
        }

        /// <summary>
        /// Works only on CurrentItem.Comptes.CurrentItem, so a current account row must exist.
        /// Builds a single visa and its account and passes them to ViserDeviserCpt with the
        /// Selectionner action.
        /// </summary>
        private void SelectionnerVisa()
        {
            var liste = new List<CptPerioVisa>();

            CptPerioVisa visaPrincipal = null;

            //récupération du visa à poser
            if (!EstPrest && !EstSupervision)
            {
                TypeVisaAPoser = TypeVisa.VisaClient;
                // Each branch reads the visa property of the account that matches the role,
                // following the same mapping as SelectionnerTypeVisa.
                visaPrincipal = CurrentItem.Comptes.CurrentItem.VisaClient;
            }
            else if (EstPrest && !EstSupervision)
            {
                TypeVisaAPoser = TypeVisa.Visa1;
                visaPrincipal = CurrentItem.Comptes.CurrentItem.VisaColla1;
            }
            else
            {
                TypeVisaAPoser = TypeVisa.VisaSuperviseur;
                visaPrincipal = CurrentItem.Comptes.CurrentItem.Supervisa;
            }

            // When the account has no visa of that type yet, a blank CptPerioVisa is used so that
            // ViserDeviserCpt still receives one entry. Only its CompteId is filled in this
            // method.
            if (visaPrincipal == null)
            {
                visaPrincipal = new CptPerioVisa();
            }

            // Links the visa to the account it was read from when its account id is null or empty.
            if (GuidHelper.IsNullOrEmpty(visaPrincipal.CompteId))
            {
                visaPrincipal.CompteId = CurrentItem.Comptes.CurrentItem.CompteId;
            }

            liste.Add(visaPrincipal);

            // Both lists hold exactly one element: the visa and the account it belongs to, at the
            // same index.
            var listeCompte = new List<CompteConsultationBalanceUIView>();
            listeCompte.Add(CurrentItem.Comptes.CurrentItem);

            ViserDeviserCpt(liste, listeCompte, TypeActionVisaCptMulti.Selectionner);
        }

        /// <summary>
        /// For each account, picks at most one visa of typeVisa according to typeAction.
        /// listeCompteAvecModifVisa receives only the accounts that contributed a visa, in the same
        /// order, so index i of both lists refers to the same account. Any action other than the
        /// two handled cases adds nothing, so it returns two empty lists. Empty listeCompte also
        /// gives two empty lists.
        /// </summary>
        private List<CptPerioVisa> CreerListeVisa(TypeActionVisaCptMulti typeAction,TypeVisa typeVisa, List<CompteConsultationBalanceUIView> listeCompte, out List<CompteConsultationBalanceUIView> listeCompteAvecModifVisa)
        {
            var listeVisa = new List<CptPerioVisa>();

            listeCompteAvecModifVisa = new List<CompteConsultationBalanceUIView>();

            foreach (CompteConsultationBalanceUIView compte in listeCompte)
            {
                // Makes sure each entity has a visa list so the Find calls below can run. As a
                // side effect, the entity keeps an empty list after the loop.
                if (compte.Entity.ListeCptPerioVisa == null)
                {
                    compte.Entity.ListeCptPerioVisa = new List<CptPerioVisa>();
                }

                CptPerioVisa visaUtilisateursPourSelection;
                switch (typeAction)
                {
                    // Looks for an active visa of typeVisa (Vise or Devise). An account with one
                    // contributes it. An account with neither an active nor a NonApplicable visa
                    // gets a new one from CreerCptPerioVisa. An account holding only a
                    // NonApplicable visa is skipped.
                    case TypeActionVisaCptMulti.MarquerCreeModifie:
                        //Selection des visa pour l'onglet UTILISATEURS

                        visaUtilisateursPourSelection = compte.Entity.ListeCptPerioVisa.Find(p => p.TypeVisa.Equals(typeVisa) && (p.EtatVisa.Equals(EtatVisa.Vise) || p.EtatVisa.Equals(EtatVisa.Devise)));

                        CptPerioVisa visaTech = compte.Entity.ListeCptPerioVisa.Find(p => p.TypeVisa.Equals(typeVisa) && p.EtatVisa.Equals(EtatVisa.NonApplicable));

                        // Worked case: an account whose list holds only a NonApplicable visa of
                        // typeVisa gets visaTech non-null, so nothing is created, and the null
                        // check below leaves that account out of both lists.
                        if (visaUtilisateursPourSelection == null && visaTech == null)
                        {
                            //Si la liste visaUtilisateursPourSelection n'a pas de visa alors on en crée un
                            visaUtilisateursPourSelection = CreerCptPerioVisa(compte.CompteId);
                        }

                        if (visaUtilisateursPourSelection != null)
                        {
                            listeVisa.Add(visaUtilisateursPourSelection);
                            listeCompteAvecModifVisa.Add(compte);
                        }
                        break;

                    // Only an existing NonApplicable visa of typeVisa is picked. Accounts without
                    // one are skipped, and nothing is created in this case.
                    case TypeActionVisaCptMulti.MarquerCreeValide:
                        visaUtilisateursPourSelection = compte.Entity.ListeCptPerioVisa.Find(p => p.TypeVisa.Equals(typeVisa) && p.EtatVisa.Equals(EtatVisa.NonApplicable));
                        if (visaUtilisateursPourSelection != null)
                        {
                            listeVisa.Add(visaUtilisateursPourSelection);
                            listeCompteAvecModifVisa.Add(compte);
                        }
                        break;
                }
            }

            return listeVisa;
        }

        /// <summary>
        /// Builds a new visa in state Vise with manual origin. It takes its domain, dossier and
        /// collaborator code from EntreeComptaUIContext, gets a fresh Id and stamps the current
        /// local time as the posing date. The object is only returned; it is not stored or attached
        /// to the account here.
        /// </summary>
        private CptPerioVisa CreerCptPerioVisa(Guid compteId)
        {
            var cptPerioVisa = new CptPerioVisa();
            cptPerioVisa.DomaineId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine;
            cptPerioVisa.DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdEntreprise;

            cptPerioVisa.Id = Guid.NewGuid();
            cptPerioVisa.CompteId = compteId;

            // The period comes from the last applied filter if one exists, otherwise from the
            // current Filtres. For example, if DernierFiltreApplique is set but its
            // PeriodeSituationId is empty, IdPeriodeP is used even when Filtres holds a period.
            Guid? idPeriodeDebut = DernierFiltreApplique != null ? DernierFiltreApplique.PeriodeSituationId : Filtres.PeriodeSituationId;

            if (!GuidHelper.IsNullOrEmpty(idPeriodeDebut))
            {
                cptPerioVisa.PeriodeId = idPeriodeDebut.Value;
            }
            else
            {
                cptPerioVisa.PeriodeId = this.IdPeriodeP;
            }

            // Same role mapping as SelectionnerTypeVisa.
            if (!EstPrest && !EstSupervision)
            {
                cptPerioVisa.TypeVisa = TypeVisa.VisaClient;
            }
            else if (EstPrest && !EstSupervision)
            {
                cptPerioVisa.TypeVisa = TypeVisa.Visa1;
            }
            else
            {
                cptPerioVisa.TypeVisa = TypeVisa.VisaSuperviseur;
            }

            cptPerioVisa.EtatVisa = EtatVisa.Vise;

            cptPerioVisa.OrigineVisa = OrigineVisa.Manuel;

            cptPerioVisa.DtPoseVisa = DateTime.Now;
            cptPerioVisa.UtilisateurPoseVisa = UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur;
            cptPerioVisa.DtRetraitVisa = new DateTime(1901, 01, 1);

            return cptPerioVisa;
        }

        #endregion

        #region Champs

        /// <summary>
        /// Enregistre lorsqu'un changement d'onglet a lieu
        /// </summary>
        public event EventHandler<OngletChangedEventArgs> OnTabControlChanged;

        #endregion

        #region Accesseurs

        #region Propriétés FormatStateOngletMontants

        /// <summary>
        /// FormatStateOngletMontants property.
        /// </summary>
        public MainFormatState FormatStateOngletMontants
        {
            // The getter never assigns the field itself. When the field is null it calls
            // VueModule.DonnerVueParDefaut, then returns whatever the field holds afterwards.
            get
            {
                if (this._formatStateOngletMontants == null)
                {
                    // on créait une vue
                    VueModule.DonnerVueParDefaut();
                }
                return this._formatStateOngletMontants;
            }
        }

        #endregion

        #endregion

        #region Méthodes publiques

        #region Méthodes de la vue

        /// <summary>
        /// Appelée lorsque l'onglet actif de la balance change, avant le changement.
        /// Le Changing n'étant pas très sympatique avec les events, on reset le FormatState dans le Changed
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">L'event</param>
        private void OngletSelectionneIndexProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ConsultationBalanceUI>, ConsultationBalanceModule, int> e)
        {
            // The comment is saved before the tab switch. If SauvegardeCommentaireSiModification
            // returns false, the change is cancelled and the user stays on the current tab.
            // Otherwise e.CurrentValue is still the index of the tab being left, so its layout is
            // the one snapshotted. The wait status shown here is not hidden in this handler.
            if (SauvegardeCommentaireSiModification())
            {
                Wait.ShowWaitStatus();
                SauvegarderFormatStateOngletCourant(e.CurrentValue);
            }
            else
            {
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// Appelée lorsque l'onglet actif de la balance a changé, après le changement.
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">L'event</param>
        private void OngletSelectionneIndexProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationBalanceUI>, ConsultationBalanceModule, int> e)
        {
            //On force le recalcul des sous totaux
            this.States.Include(ConsultationBalanceUIView.EtatMajSousTotal);
            // EtatMajSousTotal is included before the try, and the finally removes it even when
            // initialisation throws, so the state never outlives this handler.
            try
            {
                // Order matters: first the event lets the view apply the new tab's format state,
                // then the result data is initialised, and totals are recomputed only when the
                // account list has total data.
                InitialiserOngletCourant();
                InitialiserDonneesResultat();
                if (CurrentItem.Comptes.HasDataTotal)
                {
                    CurrentItem.Comptes.InitTotals();
                }

            }
            finally
            {

                this.States.Exclude(ConsultationBalanceUIView.EtatMajSousTotal);
            }
        }

        /// <summary>
        /// Sauvegarde les paramètres du format state de l'onglet courant.
        /// </summary>
        public void SauvegarderFormatStateOngletCourant(int ongletASauvegarder)
        {
            // Indexes 0 to 3 map to Montants, Variations, Quantites and Gestion, the same mapping
            // as FormatStateCourant. Any other index stores nothing, but the sort list below is
            // still rebuilt.
            switch (ongletASauvegarder)
            {
                case 0:
                    // Stores the result of DeepCopy on the manager's current state in the field
                    // for this tab.
                    _formatStateOngletMontants = CloneableManager.DeepCopy(UIFormMetier.FormatStateManager.GetFormatState());
                    break;
                case 1:
                    _formatStateOngletVariations = CloneableManager.DeepCopy(UIFormMetier.FormatStateManager.GetFormatState());
                    break;
                case 2:
                    _formatStateOngletQuantites = CloneableManager.DeepCopy(UIFormMetier.FormatStateManager.GetFormatState());
                    break;
                case 3:
                    _formatStateOngletGestion = CloneableManager.DeepCopy(UIFormMetier.FormatStateManager.GetFormatState());
                    break;
            }

            // Rebuilt from the live grid state on every call, so sorted columns from an earlier
            // tab do not remain. When FormatStates is empty or holds no accounts grid element, the
            // list stays empty. Columns are kept in ColumnFormatStates order, and only those with
            // a non-null SortDirection are kept.
            _listeColonneTri.Clear();
            if (UIFormMetier.FormatStateManager.GetFormatState().FormatStates.Count > 0)
            {
                var extendedDataGridFormatState = VueHelper.ExtraireElementClone(UIFormMetier.FormatStateManager.GetFormatState(), NomFormatStateComptes) as ExtendedDataGridFormatState;
                if (extendedDataGridFormatState != null)
                {
                    foreach (ExtendedDataGridColumnFormatState colF in extendedDataGridFormatState.ColumnFormatStates)
                    {
                        if (colF.SortDirection != null)
                        {
                            _listeColonneTri.Add(colF);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applique le IFormatState sur l'onglet sélectionné par l'utilisateur.
        /// </summary>
        public void InitialiserOngletCourant()
        {
            // Reports OngletSelectionneIndex to subscribers; when there are none, nothing happens.
            if (OnTabControlChanged != null)
            {
                OnTabControlChanged(this, new OngletChangedEventArgs(OngletSelectionneIndex));
            }
        }

        /// <summary>
        /// Initialisation de l'onglet montant de la balance.
        /// </summary>
        /// <param name="obj">un Element Visual</param>
        public void InitialiserOngletMontants(DependencyObject obj)
        {
            // TrierFormatState runs on the state before that same state is set as the format state
            // context of obj. Reading FormatStateOngletMontants may first trigger
            // DonnerVueParDefaut.
            TrierFormatState(FormatStateOngletMontants);
            Lanlavik.Windows.UIFormatStateManager.SetFormatStateContext(obj, FormatStateOngletMontants);
        }

        /// <summary>
        /// Initialisation de l'onglet variation de la balance.
        /// </summary>
        /// <param name="obj">un Element Visual</param>
        public void InitialiserOngletVariations(DependencyObject obj)
        {
            // Same sequence as the amounts tab, applied to the variations tab state.
            TrierFormatState(FormatStateOngletVariations);
            Lanlavik.Windows.UIFormatStateManager.SetFormatStateContext(obj, FormatStateOngletVariations);
        }

        /// <summary>
        /// Initialisation de l'onglet Conto-Quantités de la balance.
        /// </summary>
        /// <param name="obj">un Element Visual</param>
        public void InitialiserOngletQuantites(DependencyObject obj)
        {
            // Same sequence, applied to the quantities tab state.
            TrierFormatState(FormatStateOngletQuantites);
            Lanlavik.Windows.UIFormatStateManager.SetFormatStateContext(obj, FormatStateOngletQuantites);
        }

        /// <summary>
        /// Initialisation de l'onglet gestion de la balance.
        /// </summary>
        /// <param name="obj">un Element Visual</param>
        public void InitialiserOngletGestion(DependencyObject obj)
        {
            // Same sequence, applied to the management tab state.
            TrierFormatState(FormatStateOngletGestion);
            Lanlavik.Windows.UIFormatStateManager.SetFormatStateContext(obj, FormatStateOngletGestion);
        }

        /// <summary>
        /// Returns the saved state for the selected tab using the 0 to 3 mapping. Any other index
        /// returns null, which callers have to handle.
        /// </summary>
        internal MainFormatState FormatStateCourant()
        {
            switch (OngletSelectionneIndex)
            {
                case 0:
                    return FormatStateOngletMontants;
                case 1:
                    return FormatStateOngletVariations;
                case 2:
                    return FormatStateOngletQuantites;
                case 3:
                    return FormatStateOngletGestion;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive match on the column name and acts on the first match
        /// only. It returns true only when visibility actually changes. For example, hiding a
        /// column that is already hidden, or one that does not exist, returns false.
        /// </summary>
        private static bool AppliquerVisibiliteSurUneColonne(ExtendedDataGridFormatState extendedDataGridFormatState, string nomColonne, bool estVisible)
        {
            var colonne = extendedDataGridFormatState.ColumnFormatStates.Find(e => string.Equals(e.Name, nomColonne));
            if (colonne != null && colonne.IsVisible != estVisible)
            {
                colonne.IsVisible = estVisible;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false and leaves the state untouched when it is null or empty, when it holds no
        /// accounts grid element, or when the current dossier is an étalon. Otherwise the rules
        /// below edit a clone of the accounts grid element, and that clone is then put back into
        /// the state.
        /// </summary>
        private bool AppliquerVisibiliteColonnesOnglet(MainFormatState formatStateOnglet)
        {
            var majProprietesEcriture = false;

            if (formatStateOnglet != null && formatStateOnglet.FormatStates.Count > 0)
            {
                var extendedDataGridFormatState = VueHelper.ExtraireElementClone(formatStateOnglet, NomFormatStateComptes) as ExtendedDataGridFormatState;
                if (extendedDataGridFormatState != null && !this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
                {
                    majProprietesEcriture = AppliquerVisibiliteColonnesOngletIndiv(extendedDataGridFormatState);
                    // Each rule call is written before the || so that it still runs after an
                    // earlier rule has returned true. Written the other way round, the
                    // short-circuit would skip the remaining rules.
                    majProprietesEcriture = AppliquerVisibiliteColonnesOngletPPlus1(extendedDataGridFormatState) || majProprietesEcriture;
                    majProprietesEcriture = AppliquerVisibiliteColonnesOngletPMoins1(extendedDataGridFormatState) || majProprietesEcriture;
                    majProprietesEcriture = AppliquerVisibiliteColonnesOngletPMoins2(extendedDataGridFormatState) || majProprietesEcriture;
                    majProprietesEcriture = AppliquerVisibiliteColonnesOngletPMoins3(extendedDataGridFormatState) || majProprietesEcriture;
                    majProprietesEcriture = AppliquerVisibiliteColonnesOngletPMoins4(extendedDataGridFormatState) || majProprietesEcriture;
                    majProprietesEcriture = AppliquerVisibiliteColonnesOngletPMoins5(extendedDataGridFormatState) || majProprietesEcriture;
                    // This rule runs after PMoins1, so when both apply, the three PMoins1 fiscal
                    // and management columns are already hidden here and their calls return false.
                    majProprietesEcriture = AppliquerVisibiliteColonnesOngletPossedeJnlGestion(extendedDataGridFormatState) || majProprietesEcriture;

                    // On supprime les propriétés d'état de comptes pour éviter de "polluer" l'utilisateur dans l'assistant d'écriture pour des modifs
                    formatStateOnglet.FormatStates.RemoveWhere(e => string.Equals(e.Name, NomFormatStateComptes));

                    // The edits were made on a clone. The old accounts element is removed by name
                    // just above, and adding the clone is what puts the new visibility into
                    // formatStateOnglet.
                    formatStateOnglet.FormatStates.Add(extendedDataGridFormatState);
                }
            }

            return majProprietesEcriture;
        }

        /// <summary>
        /// When EstPrest is false, hides the four collaborator and supervisor visa columns;
        /// otherwise nothing changes. Every rule in this file passes false, so the rules only ever
        /// hide columns. A column hidden once stays hidden in that state even if the condition
        /// later stops holding.
        /// </summary>
        private bool AppliquerVisibiliteColonnesOngletIndiv(ExtendedDataGridFormatState extendedDataGridFormatState)
        {
            var majProprietesEcriture = false;

            if (!EstPrest)
            {
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneVisaColla", false);
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCollaVisaColla", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneVisaSuperviseur", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCollaVisaSuperviseur", false) || majProprietesEcriture;
            }

            return majProprietesEcriture;
        }

        /// <summary>
        /// Without a management journal, hides the ten fiscal, management and gap columns for P and
        /// P-1.
        /// </summary>
        private bool AppliquerVisibiliteColonnesOngletPossedeJnlGestion(ExtendedDataGridFormatState extendedDataGridFormatState)
        {
            var majProprietesEcriture = false;

            if (!PossedeJnlGestion)
            {
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCumulDebitFiscalP", false);
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCumulCreditFiscalP", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeFiscalP", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeFiscalPMoins1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCumulDebitGestionP", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCumulCreditGestionP", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeGestionP", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeGestionPMoins1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneEcartFiscalGestionP", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneEcartFiscalGestionPMoins1", false) || majProprietesEcriture;
            }

            return majProprietesEcriture;
        }

        /// <summary>
        /// When period P-1 has no active end date, hides its ten cumulative, balance, variation,
        /// fiscal and management columns.
        /// </summary>
        private bool AppliquerVisibiliteColonnesOngletPMoins1(ExtendedDataGridFormatState extendedDataGridFormatState)
        {
            var majProprietesEcriture = false;

            if (!Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins1).HasValue)
            {
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCumulCreditPMoins1", false);
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCumulDebitPMoins1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeCreditPMoins1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeDebitPMoins1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldePMoins1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneVarPPMoins1Prc", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneVarPPMoins1Val", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeFiscalPMoins1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeGestionPMoins1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneEcartFiscalGestionPMoins1", false) || majProprietesEcriture;
            }

            return majProprietesEcriture;
        }

        /// <summary>
        /// When P-2 has no active end date, hides its balance and the two P-1/P-2 variation
        /// columns.
        /// </summary>
        private bool AppliquerVisibiliteColonnesOngletPMoins2(ExtendedDataGridFormatState extendedDataGridFormatState)
        {
            var majProprietesEcriture = false;

            if (!Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins2).HasValue)
            {
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldePMoins2", false);
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneVarPMoins1PMoins2Prc", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneVarPMoins1PMoins2Val", false) || majProprietesEcriture;
            }

            return majProprietesEcriture;
        }

        /// <summary>
        /// When P-3 has no active end date, hides its single balance column.
        /// </summary>
        private bool AppliquerVisibiliteColonnesOngletPMoins3(ExtendedDataGridFormatState extendedDataGridFormatState)
        {
            var majProprietesEcriture = false;

            if (!Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins3).HasValue)
            {
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldePMoins3", false);
            }

            return majProprietesEcriture;
        }

        /// <summary>
        /// When P-4 has no active end date, hides its single balance column.
        /// </summary>
        private bool AppliquerVisibiliteColonnesOngletPMoins4(ExtendedDataGridFormatState extendedDataGridFormatState)
        {
            var majProprietesEcriture = false;

            if (!Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins4).HasValue)
            {
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldePMoins4", false);
            }

            return majProprietesEcriture;
        }

        /// <summary>
        /// When P-5 has no active end date, hides its single balance column.
        /// </summary>
        private bool AppliquerVisibiliteColonnesOngletPMoins5(ExtendedDataGridFormatState extendedDataGridFormatState)
        {
            var majProprietesEcriture = false;

            if (!Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PMoins5).HasValue)
            {
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldePMoins5", false);
            }

            return majProprietesEcriture;
        }

        /// <summary>
        /// When period P+1 has no active end date, hides its seven cumulative, balance and
        /// variation columns.
        /// </summary>
        private bool AppliquerVisibiliteColonnesOngletPPlus1(ExtendedDataGridFormatState extendedDataGridFormatState)
        {
            var majProprietesEcriture = false;

            if (!Filtres.DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail.PPlus1).HasValue)
            {
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCumulCreditPPlus1", false);
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneCumulDebitPPlus1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeCreditPPlus1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldeDebitPPlus1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneSoldePPlus1", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneVarPPlus1PPrc", false) || majProprietesEcriture;
                majProprietesEcriture = AppliquerVisibiliteSurUneColonne(extendedDataGridFormatState, "xColonneVarPPlus1PVal", false) || majProprietesEcriture;
            }

            return majProprietesEcriture;
        }

        /// <summary>
        /// Applies the rules to the live grid state and to the four saved tab states, but returns
        /// only the live state's result; the tab results are discarded. For an étalon dossier,
        /// nothing is hidden, yet ValoriserDateFinPeriode still runs.
        /// </summary>
        public bool AppliquerVisibiliteColonnes()
        {
            var majProprietesEcriture = false;

            if (!this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
            {
                var block = UIFormMetier.FormatStateManager.GetFormatState();
                majProprietesEcriture = AppliquerVisibiliteColonnesOnglet(block);
                AppliquerVisibiliteColonnesOnglet(FormatStateOngletMontants);
                AppliquerVisibiliteColonnesOnglet(FormatStateOngletVariations);
                AppliquerVisibiliteColonnesOnglet(FormatStateOngletQuantites);
                AppliquerVisibiliteColonnesOnglet(FormatStateOngletGestion);
            }

            ValoriserDateFinPeriode();

            return majProprietesEcriture;
        }

        /// <summary>
        /// Créer le formatstate de l'onglet montant.
        /// </summary>
        private void CreerFormatStateOngletMontants()
        {
            // Builds the default amounts-tab state from scratch under the form id
            // ConsultationBalance. It replaces any previous value of the field.
            this._formatStateOngletMontants = new MainFormatState();
            this._formatStateOngletMontants.FormatStates = new List<FormatStateElementBase>();
            this._formatStateOngletMontants.IdForm = "ConsultationBalance";
            var xxDgFormatStateComptes = new ExtendedDataGridFormatState();
            xxDgFormatStateComptes.Name = NomFormatStateComptes;
            xxDgFormatStateComptes.ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();
            // Column widths come from application resources and are parsed as invariant-culture
            // integers. A missing resource key or a non-integer value makes this method throw.
            int colCompte = int.Parse(System.Windows.Application.Current.FindResource("xKeyDataGridLengthCompte").ToString(), CultureInfo.InvariantCulture);
            int colMontant = int.Parse(System.Windows.Application.Current.FindResource("xKeyDataGridLengthMontant").ToString(), CultureInfo.InvariantCulture);
            // The balance window type decides which set of column definitions is used: the
            // revision balance gets its own set, and every other type gets the general set.
            if (TypeFenetreBal == TypeFenetreBal.BalanceRevision)
            {
                xxDgFormatStateComptes.ColumnFormatStates = FormatStateOngletMontantBalRev(colMontant, colCompte);
            }
            else
            {
                xxDgFormatStateComptes.ColumnFormatStates = FormatStateOngletMontantBalGenerale(colMontant, colCompte);
            }


            // Both column builders must include a column named xColonneCompte; otherwise Find
            // returns null and the next line throws. That column becomes the default sort: first
            // in sort order, ascending.
            var colFsCompte = xxDgFormatStateComptes.ColumnFormatStates.Find(p => p.Name.Equals("xColonneCompte"));
            colFsCompte.SortOrder = 0;
            colFsCompte.SortDirection = ListSortDirection.Ascending;
            this._formatStateOngletMontants.FormatStates.Add(xxDgFormatStateComptes);
        }
        #endregion

        #endregion
    }
}

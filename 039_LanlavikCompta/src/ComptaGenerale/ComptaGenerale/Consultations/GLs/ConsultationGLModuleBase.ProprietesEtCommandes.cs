using System;
using System.Collections.Generic;
using System.Windows;

using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Rights;
using Lanlavik.Windows.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Classe des propriétés de la consultation du grand livre.
    /// </summary>
    public abstract partial class ConsultationGLModuleBase : ConsultationMvtModuleBase<ConsultationGLUI, ConsultationGLUIView, FiltreConsultationMvt, FiltreConsultationMvtView>,
        IContexteInitialiseur<ContexteInformationGL>,
        ISelectionPeriodeTravail,
        ICtrlCommentaire
    {
        #region Propriétés

        /// <summary>
        /// Flag représentant la possession du module Isarevise(fonctionnalité debrayée par GID)
        /// </summary>
        public Boolean PossedeIsarevise
        {
            get { return (Boolean)GetValue(PossedeIsareviseProperty); }
            set { SetValue(PossedeIsareviseProperty, value); }
        }
        /// <summary>
        /// Flag représentant si le poste est en mode comptable prestataire ou comptable
        /// </summary>
        public Boolean EstPrestataire
        {
            get { return (Boolean)GetValue(EstPrestataireProperty); }
            set { SetValue(EstPrestataireProperty, value); }
        }

        /// <summary>
        /// Identifiant de la période sélectionnée.
        /// </summary>
        public Guid PeriodeId
        {
            get { return (Guid)GetValue(PeriodeIdProperty); }
            set { SetValue(PeriodeIdProperty, value); }
        }

        /// <summary>
        /// Date de fin de la période N sélectionnée.
        /// </summary>
        public String DateFinP
        {
            get { return (String)GetValue(DateFinPProperty); }
            set { SetValue(DateFinPProperty, value); }
        }

        /// <summary>
        /// Date de fin de la période N-1 par rapport à la période sélectionnée.
        /// </summary>
        public String DateFinPMoins1
        {
            get { return (String)GetValue(DateFinPMoins1Property); }
            set { SetValue(DateFinPMoins1Property, value); }
        }

        /// <summary>
        /// Identifiant du compte sélectionné.
        /// </summary>
        public Guid CompteId
        {
            get { return (Guid)GetValue(CompteIdProperty); }
            set { SetValue(CompteIdProperty, value); }
        }

        public String LibelleEnteteFiltres
        {
            get { return (String)GetValue(LibelleEnteteFiltresProperty); }
            set { SetValue(LibelleEnteteFiltresProperty, value); }
        }

        /// <summary>
        /// Flag représentant si la période sélectionnée est close ou non.
        /// </summary>
        public Boolean EstPeriodeClose
        {
            get { return (Boolean)GetValue(EstPeriodeCloseProperty); }
            set { SetValue(EstPeriodeCloseProperty, value); }
        }

        /// <summary>
        /// Visibilité de la colonne contenant le solde progressif
        /// </summary>
        public System.Windows.Visibility SoldePMoins1Visibility
        {
            get { return (Visibility)GetValue(SoldePMoins1VisibilityProperty); }
            set { SetValue(SoldePMoins1VisibilityProperty, value); }
        }

        /// <summary>
        /// Visibilité de la zone d'affichage des commentaires
        /// </summary>
        [DependOn("EstAfficheCommentaireCompte")]
        [DependOn("EstAfficheCommentaireEcriture")]
        public System.Windows.Visibility EstCommentaireVisible
        {
            // Computed from both comment flags; the DependOn attributes make the zone visibility
            // refresh whenever either flag changes.
            get { return ConsultationGLUIRules.VerifierVisibiliteZoneCommentaire(EstAfficheCommentaireCompte, EstAfficheCommentaireEcriture); }
        }

        /// <summary>
        /// Flag indiquant que la classe d'écriture est modifiée depuis la consultation Balance à 6 comptes
        /// </summary>
        public ClasseEcriture SelectionClasseEcriture
        {
            get { return (ClasseEcriture)GetValue(SelectionClasseEcritureProperty); }
            set { SetValue(SelectionClasseEcritureProperty, value); }
        }


        /// <summary>
        /// Flag indiquant que l'état de pointage est modifiée depuis la consultation Balance à 6 comptes
        /// </summary>
        public EtatPointage SelectionEtatPointage
        {
            get { return (EtatPointage)GetValue(SelectionEtatPointageProperty); }
            set { SetValue(SelectionEtatPointageProperty, value); }
        }

        /// <summary>
        /// Flag indiquant que les commentaires du compte sont affichés.
        /// </summary>
        public Boolean EstAfficheCommentaireCompte
        {
            get { return (Boolean)GetValue(EstAfficheCommentaireCompteProperty); }
            set
            {
                // The account flag is written second; the entry flag is recomputed first from its
                // current value and the incoming account value, so the two settings stay
                // consistent whichever one the user changes.
                SetValue(EstAfficheCommentaireEcritureProperty, ConsultationGLUIRules.ObtenirAffCommEcriSurMajAffCommCpt((Boolean)GetValue(EstAfficheCommentaireEcritureProperty), value));
                SetValue(EstAfficheCommentaireCompteProperty, value);
            }
        }

        /// <summary>
        /// Flag indiquant que les commentaires de l'écriture sont affichés.
        /// </summary>
        public Boolean EstAfficheCommentaireEcriture
        {
            get { return (Boolean)GetValue(EstAfficheCommentaireEcritureProperty); }
            set
            {
                // Mirror of the account-comment setter: the account flag is derived from its
                // current value and the new entry value before the entry flag is stored, keeping
                // both flags coherent.
                SetValue(EstAfficheCommentaireCompteProperty, ConsultationGLUIRules.ObtenirAffCommCptSurMajAffCommEcri((Boolean)GetValue(EstAfficheCommentaireCompteProperty), value));
                SetValue(EstAfficheCommentaireEcritureProperty, value);
            }
        }

        /// <summary>
        /// Flag indiquant que les mouvements extra-comptables sont affichés.
        /// </summary>
        public Boolean InclusionAnalytique
        {
            get { return (Boolean)GetValue(InclusionAnalytiqueProperty); }
            set { SetValue(InclusionAnalytiqueProperty, value); }
        }

        /// <summary>
        /// Spécifie si le composant de filtre est visible
        /// </summary>
        public Visibility ComposantGestionVisibility
        {
            get { return (Visibility)GetValue(ComposantGestionVisibilityProperty); }
            set { SetValue(ComposantGestionVisibilityProperty, value); }
        }
        /// <summary>
        /// Propriété contenant le libellé du compte affiché, en dehors du comosant grille.
        /// </summary>
        [DependOn("CompteId")]
        public String LibelleCompte
        {
            get 
            {
                if (this.Compte != null)
                {
                    // Reads the label from the loaded account entity, not from CompteId; it
                    // refreshes on CompteId change through DependOn but returns an empty string
                    // until the account is loaded.
                    return this.Compte.CompteInfosExercice.Libelle;
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Identifiant de l'exercice N
        /// </summary>
        public Guid? IdentifiantExerciceP
        {
            get
            {
                DateTime dateFin;
                // Before any filter has been applied, the end date comes from the filters being
                // edited; afterwards the last applied filter wins, so the fiscal year follows what
                // the grid actually shows.
                if(this.DernierFiltreApplique == null)
                {
                    // Value is read directly, so a null end date here throws rather than yielding
                    // a null year.
                    dateFin = this.Filtres.DateFin.Value;
                }
                else
                {
                    dateFin = this.DernierFiltreApplique.DateFin.Value;
                }
                BusinessResult<Periodes.Exercices.Exercice> result = DonnerExerciceParDate(dateFin);
                // Returns null when the business call fails or finds no fiscal year containing the
                // end date.
                if (CheckBusinessResult(result) && result.Value != null)
                {
                    return result.Value.Id;
                }
                return null;
            }
        }

        /// <summary>
        /// Flag indiquant que le panneau de filtres est déplié ou non
        /// </summary>
        public Boolean FiltreEstDeplie
        {
            get { return (Boolean)GetValue(FiltreEstDeplieProperty); }
            set { SetValue(FiltreEstDeplieProperty, value); }
        }

        /// <summary>
        /// Titre de la fenêtre.
        /// </summary>
        public String TitreFenetre
        {
            get { return (String)GetValue(TitreFenetreProperty); }
            set { SetValue(TitreFenetreProperty, value); }
        }

        /// <summary>
        /// Identifiant du cycle de facturation.
        /// </summary>
        public Guid IdFoncCycle
        {
            get { return (Guid)GetValue(IdFoncCycleProperty); }
            set { SetValue(IdFoncCycleProperty, value); }
        }

        /// <summary>
        /// Contient la liste des intervalles de détail.
        /// </summary>
        public List<IntervalleDetail> listeIntervalleDetail { get; set; }

        /// <summary>
        /// Description de la navigation
        /// </summary>
        public String LibelleNavigLimitee
        {
            get { return (String)GetValue(LibelleNavigLimiteeProperty); }
            set { SetValue(LibelleNavigLimiteeProperty, value); }
        }

        /// <summary>
        /// Liste interne des commentaires du compte sélectionné, par période
        /// </summary>
        private List<CompteCommentairePeriode> _listeCommentaireCompte { get; set; }
                
        /// <summary>
        /// Visibilité du libellé de navigation
        /// </summary>
        public System.Windows.Visibility VisibiliteLibelleNavigLimitee
        {
            get { return (Visibility)GetValue(VisibiliteLibelleNavigLimiteeProperty); }
            set { SetValue(VisibiliteLibelleNavigLimiteeProperty, value); }
        }

        /// <summary>
        /// Droit de navigation sur la grille
        /// </summary>
        [DependOn("EstCompteBride")]
        public RightType NavigationBrideDroit
        {
            get
            {
                // A restricted account turns into a read-only right, so grid navigation is limited
                // exactly when EstCompteBride is true.
                return RightTypeHelper.ReadOnlyToRightType(EstCompteBride);
            }
        }

        /// <summary>
        /// Flag indiquant si la navigation est bridée sur le compte sélectionné
        /// </summary>
        public Boolean EstCompteBride
        {
            get { return (Boolean)GetValue(EstCompteBrideProperty); }
            set { SetValue(EstCompteBrideProperty, value); }
        }

        /// <summary>
        /// Droit pour la saisie des commentaires
        /// </summary>
        public RightType DroitCommentaireControle
        {
            get { return (RightType)GetValue(DroitCommentaireControleProperty); }
            set { SetValue(DroitCommentaireControleProperty, value); }
        }

        #endregion

        #region Commandes

        /// <summary>
        /// Commande pour le double clic sur la grille
        /// </summary>
        public ViewCommand ModifierTableauCommand
        {
            get { return (ViewCommand)GetValue(ModifierTableauCommandProperty); }
        }

        private static void ModifierTableauCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLModuleBase> e)
        {
            if (e.EntityView.DernierFiltreApplique != null &&
                e.EntityView.DernierFiltreApplique.FiltresGrandLivre != null &&
                e.EntityView.DernierFiltreApplique.FiltresGrandLivre.FiltresGLAnalytique != null)
            {
                // When the analytic filter groups movements by activity, the grid rows are
                // aggregates and cannot be edited, so the command is disabled.
                e.CanExecute = !e.EntityView.DernierFiltreApplique.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite;
            }
            else
            {
                // Without an applied filter or analytic filter there is no grouping, so editing is
                // allowed.
                e.CanExecute = true;
            }
        }

        private static void ModifierTableauCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModuleBase> e)
        {
            // depuis Isabank, pas de modification
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                // s'il s'agit d'un double click sur la grille, on ne permet la modification que si l'état de navigation des filtres est replié.
                if (e.EntityView.DernierFiltreApplique == null)
                {
                    // No filter applied means no movements are loaded, so there is nothing to
                    // edit.
                    return;
                }

                if (e.Parameter == null)
                {
                    // A null parameter marks the double-click path, which toggles edit mode; a
                    // caller passing a parameter leaves the mode as it is and only gets the focus
                    // step below.
                    e.EntityView.CurrentItem.ParamAffichage.EstGrilleEnModification = !e.EntityView.CurrentItem.ParamAffichage.EstGrilleEnModification;
                }

                if (e.EntityView.CurrentItem.ParamAffichage.EstGrilleEnModification &&
                    e.EntityView.MettreFocusCelluleEnModification != null)
                {
                    // Focus moves to the edited cell only when entering edit mode and the view has
                    // supplied the delegate.
                    e.EntityView.MettreFocusCelluleEnModification();
                }
            }
        }

        /// <summary>
        /// Commande pour navigation sur la Balance a 6 comptes
        /// </summary>
        public ViewCommand OuvrirConsultationBalanceCommand
        {
            get { return (ViewCommand)GetValue(OuvrirConsultationBalanceCommandProperty); }
        }

        private static void OuvrirConsultationBalanceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModuleBase> e)
        {
            // on ne vérifie que le droit sur la fonctionnalité Guichet sur la consultation de Balance
            // Depuis la GL, isabank ne possède pas le droit sur la fonctionnalité Guichet pour accéder à la consultation de Balance
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault() && 
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationBalance))
            {
                // On est dans le cas ou c'est la consultation de balance qui appelle la consultaiton de GL
                if (e.EntityView.DernierFiltreApplique == null)
                {
                    // No applied filter means this screen was opened from the balance
                    // consultation, so the balance opens without a context.
                    UIFormProxy<ConsultationBalanceFormProxy>.Instance.Show();
                    return;
                }
                
                ContexteConsultationBal contexteConsultationBal =  new ContexteConsultationBal();
                ContexteInformationBal contexteInformationBal = new ContexteInformationBal(contexteConsultationBal);
                // A filter is either on a situation period or on a date range; an empty period id
                // selects the date-range branch, which reads both dates with Value and so requires
                // them to be set.
                if (GuidHelper.IsNullOrEmpty(e.EntityView.DernierFiltreApplique.PeriodeSituationId))
                {
                    // on est dans le cas d'un filtre sur une date d'état
                    contexteInformationBal.Parametre.DateDebutConsultation = e.EntityView.DernierFiltreApplique.DateDebut.Value ;
                    contexteInformationBal.Parametre.DateFinConsultation = e.EntityView.DernierFiltreApplique.DateFin.Value ;
                }
                else
                { 
                    // on est dans le cas d'un filtre sur une période de situation
                    contexteInformationBal.Parametre.PeriodeSituationId = e.EntityView.DernierFiltreApplique.PeriodeSituationId.Value;
                }
                // The balance is opened at second access level and inherits the extra-accounting
                // inclusion so both screens show the same scope of movements.
                contexteInformationBal.Parametre.TypeFenetreBal = TypeFenetreBal.BalancePrincipale;
                contexteInformationBal.Parametre.EstInclusExtraComptable = e.EntityView.InclusionAnalytique;

                UIFormProxy<ConsultationBalanceFormProxy>.Instance.Show(contexteInformationBal);
            }
        }

        /// <summary>
        /// Commande pour afficher la modale des commentaires de l'exercice.
        /// </summary>
        public ViewCommand AfficherModaleCommentairePmoins1Command
        {
            get { return (ViewCommand)GetValue(AfficherModaleCommentairePmoins1CommandProperty); }
        }

        private static void AfficherModaleCommentairePmoins1CommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModuleBase> e)
        {
            // depuis Isabank, pas de modification
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                // Comment dialogs are skipped when the screen is hosted by an external
                // application, which only consults.
                e.EntityView.CurrentItem.CommentairesCompte.AfficherModalePmoins1(e.EntityView.CurrentItem.CommentairesCompte);
            }
        }

        /// <summary>
        /// Commande pour afficher la modale des commentaires des périodes du passé.
        /// </summary>
        public ViewCommand AfficherModaleCommentairePeriodePrecCommand
        {
            get { return (ViewCommand)GetValue(AfficherModaleCommentairePeriodePrecCommandProperty); }
        }

        private static void AfficherModaleCommentairePeriodePrecCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModuleBase> e)
        {
            // depuis Isabank, pas de modification
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                e.EntityView.CurrentItem.CommentairesCompte.AfficherModalePeriodeExercice(e.EntityView.CurrentItem.CommentairesCompte);
            }
        }

        /// <summary>
        /// Commande pour ouvrir le paramétrage du compte sélectionné
        /// </summary>
        public ViewCommand OuvrirParametragePlanComptableCommand
        {
            get { return (ViewCommand)GetValue(OuvrirParametragePlanComptableCommandProperty); }
        }

        private static void OuvrirParametragePlanComptableCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModuleBase> e)
        {
            // Opening the chart-of-accounts settings requires the matching right; otherwise an
            // error message is shown instead.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresPlanComptable))
            {
                if (e.EntityView == null ||
                    e.EntityView.Compte == null ||
                    e.EntityView.Compte.CompteInfosBase == null ||
                    String.IsNullOrEmpty(e.EntityView.Compte.CompteInfosBase.Compte))
                {
                    // With no account number known, the settings screen opens without
                    // preselection.
                    UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show();
                    return;
                }

                // on vérifie si le compte appartient à la liste de GL ou pas
                if (e.EntityView.CurrentItem != null &&
                    e.EntityView.CurrentItem.ListeMvt != null &&
                    e.EntityView.CurrentItem.ListeMvt.CurrentItem != null &&
                    e.EntityView.CurrentItem.ListeMvt.CurrentItem.Compte != null)
                {
                    // The account of the selected grid row takes precedence over the consulted
                    // account, since a general-ledger view may list movements of several accounts.
                    UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show(e.EntityView.CurrentItem.ListeMvt.CurrentItem.Compte);
                }
                else
                {
                    // Falls back to the consulted account when no grid row or row account is
                    // available.
                    UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show(e.EntityView.Compte.CompteInfosBase.Compte);
                }

            }
            else
            {
                Lanlavik.Windows.DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.MsgErreurDroit", MessageBoxButton.OK);
            }
        }

        #endregion

        #region Gestionaire de changement d'état
        /// <summary>
        /// Capture le changement d'état du format pour le passer à la vue
        /// </summary>
        private void Manager_LoadFormatState(object sender, Lanlavik.Windows.Data.FormatStateEventArgs e)
        {
            // The format state manager is captured once, from the first form that raises the
            // event; later events keep the first manager.
            if (this._formatStateManager == null && sender is Lanlavik.Windows.UIFormBase)
            {
                // The sender is cast to ConsultationGLFormBase while the test checks only
                // UIFormBase, so another form type yields null and the capture is retried on the
                // next event.
                this._formatStateManager = (sender as ConsultationGLFormBase).FormatStateManager;
            }
        }
        #endregion

        #region ollection ActionCommand

        /// <summary>
        /// Prendre en charge l'action d'enregistrement et le rafraichissement 
        /// de la grille des labels sur une nouvelle consultation.
        /// </summary>
        private void Manager_RefreshExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            // Refresh re-applies the current filters, which reloads the movements.
            this.AppliquerFiltre();
        }

        /// <summary>
        /// Prendre en charge l'action d'enregistrement.
        /// </summary>
        private void Manager_SaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            // The save result is reported back so the manager knows whether saving succeeded.
            e.Success = this.EnregistrerConsultation();
        }

        #endregion

        #region Gestionaire du changement d'état des propriétés

        private void CompteIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Lanlavik.Windows.Data.ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, Guid> e)
        {
            OnCompteIdChanged();
        }

        #endregion

        #region Gestionaire de la collection de lignes

        private void ListeMvtProperty_Created(object sender, ListPropertyEventArgs<LigneConsultationMvtUIView> e)
        {
            // Detaching before attaching keeps a single subscription if the list view is created
            // again for the same instance.
            e.ListView.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Lignes_CollectionChanged);
            e.ListView.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Lignes_CollectionChanged);

            // Si aucune tri présent on calcul du solde progressif en fonction de l'ordre de la grille.
            if (e.ListView.SortDescriptions.Count == 0)
            {
                // The running balance depends on row order; it is only recomputed here when the
                // grid is unsorted, because a sorted order would give a meaningless cumulative
                // balance.
                RecalculerSoldeProgressif();
            }          
        }

        /// <summary>
        /// Rows that fail the letter and status filters are hidden, including aggregate rows whose
        /// components do not match.
        /// </summary>
        private void ListeMvtProperty_PreviewFilter(object sender, PreviewFilterEventArgs<LigneConsultationMvtUIView> e)
        {
            // On ne montre pas une ligne qui représente une somme des lignes qui ne respectent pas les filtres sur la lettre, le statut.
            e.Accept = EstMouvementValideSelonFiltres(e.EntityView);
        }

        #endregion Gestionaire de la collection de lignes
    }
}

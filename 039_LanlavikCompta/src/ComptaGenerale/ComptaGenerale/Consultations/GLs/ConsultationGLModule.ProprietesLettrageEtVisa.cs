/*
 * Adds lettering (matching of entries), pointing and account visa handling to the general-ledger
 * consultation module. It overrides the base module's hooks: the rights check, the notification
 * types it listens to, the per-row filter, and the building of navigation filters and candidate
 * accounts. The row filter also feeds LettrageManuelUIManager with the lettered rows it keeps, and
 * the lettering commands, totals and visibility properties later read that manager's selection.
 * Properties are stored through GetValue/SetValue, and computed ones are recalculated through
 * their DependOn attributes. Each command saves pending edits through SauvegardeSiModification
 * before acting, and does nothing if that save returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using EI = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Module de consultation du GL contenant la gestion particulière des différents types de mouvements (écriture, révision)
    /// </summary>
    public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Walks the saved layout from the content control "xMvtGrilleUC" to its child grid
        /// "xGrilleMouvements", then keeps only the columns that
        /// ConsultationGLUIRules.EstColonneABinding accepts. It returns an empty list, never null,
        /// when the control, the grid or its column states are missing.
        /// </summary>
        private static List<ExtendedDataGridColumnFormatState> DonnerListeFormatStateColonneAvecBinding(MainFormatState mainFormatState)
        {
            List<ExtendedDataGridColumnFormatState> listeFormatColonne = new List<ExtendedDataGridColumnFormatState>();
            FormatStateElementBase cctrlFormat = mainFormatState.FormatStates.Find(p => String.Equals(p.Name, "xMvtGrilleUC"));
            if (cctrlFormat != null)
            {
                FormatStateElementBase dgFormat = (cctrlFormat as ContentControlFormatState).ChildrenFormatState.Find(p => String.Equals(p.Name, "xGrilleMouvements"));
                if (cctrlFormat != null)
                {
                    ExtendedDataGridFormatState dgEditFormat = dgFormat as ExtendedDataGridFormatState;
                    if (dgEditFormat != null
                        && !((IEnumerable<ExtendedDataGridColumnFormatState>)dgEditFormat.ColumnFormatStates).IsNullOrEmpty())
                    {
                        listeFormatColonne = dgEditFormat.ColumnFormatStates.FindAll(fs => ConsultationGLUIRules.EstColonneABinding(fs.Name));
                    }
                }
            }
            return listeFormatColonne;
        }

        /// <summary>
        /// Runs the base rights check first, then sets PossedeLettrage from the automatic-lettering
        /// right, so the lettering UI uses the same right that LettrerPartiellementCommand checks
        /// again at execution.
        /// </summary>
        protected override void VerifierDroitConsultation()
        {
            base.VerifierDroitConsultation();
            PossedeLettrage = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Lettrage.LettrageAutomatique);
        }

        protected override void RenseignerTypesMessageAEcouter()
        {
            // A bitwise combination of the six pointing, lettering and verification message types.
            // It replaces whatever value TypesMessageAEcouter held, so another type to listen to
            // must be added here.
            this.NotificationManager.TypesMessageAEcouter = TypeMessageNotification.MouvementPointe | TypeMessageNotification.MouvementDepointe |
            TypeMessageNotification.MouvementLettre | TypeMessageNotification.MouvementDelettre |
            TypeMessageNotification.MouvementPasVerifie | TypeMessageNotification.MouvementVerifie;
        }

        /// <summary>
        /// Saving keeps the full movement content (All), not a reduced level.
        /// </summary>
        protected override NiveauContenuMouvement DonnerNiveauContenuMouvementSauvegarde()
        {
            return NiveauContenuMouvement.All;
        }

        /// <summary>
        /// Applies the base filters first, and the lettering-state filter only to rows that pass
        /// them. A kept row with a lettering id on a lettrable account is also registered with the
        /// lettering manager.
        /// </summary>
        protected override bool EstMouvementValideSelonFiltres(LigneConsultationMvtUIView ligneMvtUIView)
        {
            bool estMouvementValide = base.EstMouvementValideSelonFiltres(ligneMvtUIView);
            //Filtre sur état du lettrage
            if (estMouvementValide)
            {
                // The lettering state is judged against the end date of the last applied filter
                // when one exists, otherwise against the end date currently entered. A missing
                // EstLettragePartiel counts as false.
                estMouvementValide = ConsultationGLUIRules.EstMvtCandidatFiltreLettre(this.SelectionEtatLettrage, this.DernierFiltreApplique != null ? this.DernierFiltreApplique.DateFin.Value : this.Filtres.DateFin.Value, ligneMvtUIView.DateLettrage, ligneMvtUIView.EstLettragePartiel.GetValueOrDefault());
            }
            //Alimente LettrageManuelUIManager.ListePotentielsMvtsAAfficher si compte lettrable.
            if (estMouvementValide && this.CompteLettrable && MouvementRules.VerifierLettrageMouvement(ligneMvtUIView.LettrageId) && !this.States.IsActive(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel))
            {
                // Skipped while the bulk manual-lettering state is active, so rows reloaded during
                // a mass operation are not registered again in the manager's list of lettered
                // rows.
                LettrageManuelUIManager.AjouterLigneLettree(ligneMvtUIView.LettrageId.Value, ligneMvtUIView.Id);
            }
            return estMouvementValide;
        }

        /// <summary>
        /// Starts from the base navigation filter and adds the intervals of the dark cycle only
        /// when the account lookup filter yields at least one interval detail. Otherwise the base
        /// filter is returned unchanged.
        /// </summary>
        protected override FiltreNavigationGL ValoriserFiltreNavigationGL(Enumerations.NavigationConsultationGL sensNavigation)
        {
            FiltreNavigationGL filtreNavigation = base.ValoriserFiltreNavigationGL(sensNavigation);
            //Lecture des intervalles du cycle foncé
            EI.FiltreVisuelCompte filtreVisuelCompte = new EI.FiltreVisuelCompte();
            EI.FiltreDonneesCompte filtreDonnees = new EI.FiltreDonneesCompte();            
            InitialiserFiltreLookupCompte(filtreVisuelCompte, filtreDonnees);

            if (filtreDonnees.ListeIntervalleDetail != null && filtreDonnees.ListeIntervalleDetail.HasElement())
            {
                ValoriserFiltreGLNavigRevision(filtreDonnees, filtreNavigation);
           }
            return filtreNavigation;
        }

        /// <summary>
        /// Valorise le filtre de navigation GL pour récupérer les intervalles de compte pour les révisions
        /// </summary>
        /// <param name="filtreDonnees">Les données des comptes</param>
        /// <param name="filtreNavigation">Le filtre de navigation GL submit</param>
        private static void ValoriserFiltreGLNavigRevision(EI.FiltreDonneesCompte filtreDonnees, FiltreNavigationGL filtreNavigation)
        {
            // Always replaces ListeIntervalle with a new list, so intervals from an earlier
            // navigation never build up. Each interval keeps its Ordre, CompteDebut and CompteFin.
            filtreNavigation.FiltreConsultationMvt.FiltresGrandLivre.IdFoncCycle = filtreDonnees.IdFoncCycle;
            filtreNavigation.FiltreConsultationMvt.FiltresGrandLivre.ListeIntervalle = new List<IntervalleDetailStreaming>();
            foreach (IntervalleDetail intervalle in filtreDonnees.ListeIntervalleDetail)
            {
                filtreNavigation.FiltreConsultationMvt.FiltresGrandLivre.ListeIntervalle
                    .Add(new IntervalleDetailStreaming()
                    {
                        Ordre = intervalle.Ordre,
                        CompteDebut = intervalle.CompteDebut,
                        CompteFin = intervalle.CompteFin,
                    });        
            }
        }

        /// <summary>
        /// Loads the accounts that match the lookup filter, narrows them to the GL intervals when
        /// there are any, and sorts them by account number. If the load fails or returns null, the
        /// initial empty list is returned.
        /// </summary>
        protected override IEnumerable<EI.Compte> DonnerListeCompteCandidatNavigation()
        {
            EI.FiltreVisuelCompte filtreVisuelCompte = new EI.FiltreVisuelCompte();
            IEnumerable<EI.Compte> listeComptesCandidats = new List<EI.Compte>();
            EI.FiltreDonneesCompte filtreDonnees = new EI.FiltreDonneesCompte();  
            InitialiserFiltreLookupCompte(filtreVisuelCompte, filtreDonnees);

            // Récupération des comptes à partir du filtre
            BusinessResult<IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> resultat = this.CompteDataProvider.ChargerListeCompte(filtreVisuelCompte);
            // CheckBusinessResult handles the error reporting. A null Value is treated like a
            // failure, and the empty candidate list is kept.
            if (CheckBusinessResult(resultat) && resultat.Value != null)
            {
                listeComptesCandidats = resultat.Value;
                // Filtres supplémentaires si les comptes proviennent de la liste des intervalles GL
                if (filtreDonnees.ListeIntervalleDetail != null && filtreDonnees.ListeIntervalleDetail.HasElement())
                {
                    // Convertir les intervalles détail en intervalles compte pour utiliser la rules existante
                    List<IntervalleCompte> listeIntervallesCompte = new List<IntervalleCompte>();
                    // Each interval detail is wrapped in its own IntervalleCompte that holds a
                    // single detail with Ordre 0. This lets the existing CompteRules filter take
                    // the intervals one by one. For example, two intervals 401–409 and 411–419
                    // give two IntervalleCompte objects.
                    foreach (IntervalleDetail intervalle in filtreDonnees.ListeIntervalleDetail)
                    {
                        listeIntervallesCompte.Add(new IntervalleCompte()
                        {
                            ListeIntervalle = new List<IntervalleDetail>()
                                        {
                                            new IntervalleDetail() { CompteDebut = intervalle.CompteDebut, CompteFin = intervalle.CompteFin, Ordre = 0 }
                                        }
                        });
                    }
                    // Filters in the context of this module's IdFoncCycle, and replaces the
                    // unfiltered list.
                    listeComptesCandidats = EI.CompteRules.FiltrerListeComptesCandidatsGL(listeComptesCandidats, listeIntervallesCompte, this.IdFoncCycle);
                }
                if (resultat.IsSuccess)
                {
                    // The sort is lazy: OrderBy runs only when the caller enumerates the result,
                    // and it orders by CompteInfosBase.Compte.
                    listeComptesCandidats = listeComptesCandidats.OrderBy(cpt => cpt.CompteInfosBase.Compte);
                }
            }
            return listeComptesCandidats;
        }

        #region Property

        /// <summary>
        /// When true, ViserCompteCommand cannot run.
        /// </summary>
        public bool PossedeVisaIsarevise
        {
            get { return GetValue(PossedeVisaIsareviseProperty); }
            set { SetValue(PossedeVisaIsareviseProperty, value); }
        }

        /// <summary>
        /// Set from the automatic-lettering right in VerifierDroitConsultation.
        /// </summary>
        public bool PossedeLettrage
        {
            get { return GetValue(PossedeLettrageProperty); }
            set { SetValue(PossedeLettrageProperty, value); }
        }

        /// <summary>
        /// Visa de Supervision.
        /// </summary>
        public EtatVisa EtatSupervisa
        {
            get { return GetValue(EtatSupervisaProperty); }
            set { SetValue(EtatSupervisaProperty, value); }
        }

        /// <summary>
        /// Commentaire associé au visa/supervisa.
        /// </summary>
        public string InfobulleVisa
        {
            get { return GetValue(InfobulleVisaProperty); }
            set { SetValue(InfobulleVisaProperty, value); }
        }

        /// <summary>
        /// Icône de document associé.
        /// </summary>
        public ImageSource IconeDocAssocie
        {
            get { return GetValue(IconeDocAssocieProperty); }
            set { SetValue(IconeDocAssocieProperty, value); }
        }

        /// <summary>
        /// Icône de Visa.
        /// </summary>
        public ImageSource IconeVisa
        {
            get { return GetValue(IconeVisaProperty); }
            set { SetValue(IconeVisaProperty, value); }
        }

        /// <summary>
        /// Icône de Supervisa.
        /// </summary>
        public ImageSource IconeSupervisa
        {
            get { return GetValue(IconeSupervisaProperty); }
            set { SetValue(IconeSupervisaProperty, value); }
        }

        /// <summary>
        /// Vrai si le compte est soumis à lettrage.
        /// </summary>
        public bool CompteLettrable
        {
            // Required for EstMouvementValideSelonFiltres to register lettered rows with
            // LettrageManuelUIManager.
            get { return GetValue(CompteLettrableProperty); }
            set { SetValue(CompteLettrableProperty, value); }
        }

        /// <summary>
        /// Visibilité du ruban de lettrage dans l'exploitation.
        /// </summary>
        public Visibility VisibiliteRubanLettrage
        {
            get { return GetValue(VisibiliteRubanLettrageProperty); }
            set { SetValue(VisibiliteRubanLettrageProperty, value); }
        }

        //Le DependOn permet de recalculer la propriété dès que la sélection change dans la grille, grâce à l'ajout
        //de 'RefreshAllDependencies' sur les méthodes gérant la sélection.
        [DependOn("VisibiliteLigneTotalSelection")]
        [DependOn("CurrentItem.ListeMvt[AnyItems].EstSelectionLettrage")]
        public override Visibility VisibiliteLigneLettrage
        {
            get
            {
                // Visible only when the lettering manager holds selected movements and the
                // selection-total line is not visible, so at most one of the two lines shows at a
                // time.
                return LettrageManuelUIManager.ListeMvtsSelectionnes.HasElement() && VisibiliteLigneTotalSelection != Visibility.Visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Etat du ruban de lettrage dans l'exploitation.
        /// </summary>
        public bool SelectionRubanLettrage
        {
            get { return GetValue(SelectionRubanLettrageProperty); }
            set { SetValue(SelectionRubanLettrageProperty, value); }
        }

        /// <summary>
        /// Récupère le montant total en débit à lettrer.
        /// </summary>
        public decimal? TotalLettrageDebit
        {
            get { return GetValue(TotalLettrageDebitProperty); }
            set { SetValue(TotalLettrageDebitProperty, value); }
        }

        /// <summary>
        /// Récupère le montant total en crédit à lettrer.
        /// </summary>
        public decimal? TotalLettrageCredit
        {
            get { return GetValue(TotalLettrageCreditProperty); }
            set { SetValue(TotalLettrageCreditProperty, value); }
        }

        /// <summary>
        /// Récupère l'écart de la sélection de mouvement à lettrer.
        /// </summary>
        [DependOn("TotalLettrageCredit")]
        [DependOn("TotalLettrageDebit")]
        public decimal? EcartLettrage
        {
            // Debit minus credit, with a missing total counted as zero. For example, debit 150 and
            // credit 100 give 50. Equal totals give null rather than 0, so a balanced selection
            // shows no gap.
            get { return this.TotalLettrageDebit.GetValueOrDefault() - this.TotalLettrageCredit.GetValueOrDefault() != 0 ? this.TotalLettrageDebit.GetValueOrDefault() - this.TotalLettrageCredit.GetValueOrDefault() : (decimal?)null; }
        }

        /// <summary>
        /// Donne l'état du lettrage sélectionné en sélection.
        /// </summary>
        public EtatLettrage SelectionEtatLettrage
        {
            // Read by EstMouvementValideSelonFiltres as the lettering state that rows must match.
            get { return GetValue(SelectionEtatLettrageProperty); }
            set { SetValue(SelectionEtatLettrageProperty, value); }
        }

        /// <summary>
        /// Récupère une propriété pour indiquer si on est dans la gestion des mouvements à pointer ou pas.
        /// </summary>        
        [DependOn("VisibilitePanelPointage")]
        public bool EstAssistantRapprochementActif
        {
            get
            {
                // False when no account is loaded or the account has no additional fiscal-year
                // information. Otherwise it returns the account's AccesAssistantRapprochement
                // flag.
                return this.Compte != null
                    && this.Compte.CompteInfosExerciceCompl != null
                    && this.Compte.CompteInfosExerciceCompl.AccesAssistantRapprochement;
            }
        }
        #endregion

        #region VisibiliteApplicationExterne

        /// <summary>
        /// Visibilité des éléments masqués lorsque la consultation est ouverte depuis une application externe
        /// </summary>
        public Visibility VisibiliteApplicationExterne
        {
            get
            {
                // A null EstDepuisApplicationExterne is treated as false, so the elements stay
                // visible unless the consultation is known to come from an external application.
                if (ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }


        #endregion;

        #region VisibilitePanelPointage

        /// <summary>
        /// Visibilité du panel de pointage.
        /// </summary>
        public Visibility VisibilitePanelPointage
        {
            get { return this.GetValue(VisibilitePanelPointageProperty); }
            set { this.SetValue(VisibilitePanelPointageProperty, value); }
        }

        #endregion VisibilitePanelPointage

        #region VisibiliteRubanPointage

        /// <summary>
        /// Visibilité du ruban de Pointage dans l'exploitation.       
        /// </summary> 
        public Visibility VisibiliteRubanPointage
        {
            get { return GetValue(VisibiliteRubanPointageProperty); }
            set { SetValue(VisibiliteRubanPointageProperty, value); }
        }

        #endregion

        #region SelectionRubanPointage

        /// <summary>
        ///  Etat du ruban de Pointage dans l'exploitation.
        /// </summary>
        public bool SelectionRubanPointage
        {
            get { return this.GetValue(SelectionRubanPointageProperty); }
            set { this.SetValue(SelectionRubanPointageProperty, value); }
        }

        #endregion SelectionRubanPointage

        /// <summary>
        /// The two DependOn attributes make the value re-read when either comment-display flag
        /// changes, although the getter only returns EstCommentaireVisible.
        /// </summary>
        [DependOn("EstAfficheCommentaireCompte")]
        [DependOn("EstAfficheCommentaireEcriture")]
        public Visibility VisibiliteCommentaire
        {
            get { return this.EstCommentaireVisible; }
        }

        #region LettrerPartiellementCommand

        /// <summary>
        /// Déclenche le lettrage de la sélection courante en mode "partiel".
        /// </summary>
        [DependOn("CurrentItem.ListeMvt[AnyItems].EstSelectionLettrage")]
        public ViewCommand LettrerPartiellementCommand
        {
            get { return GetValue(LettrerPartiellementCommandProperty); }
        }

        /// <summary>
        /// Checks the automatic-lettering right again at execution, then saves pending edits and
        /// runs the multi-selection lettering step. Partial lettering goes ahead only after both of
        /// these succeed.
        /// </summary>
        private static void LettrerPartiellementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Lettrage.LettrageAutomatique))
            {
                if (e.EntityView.SauvegardeSiModification() && e.EntityView.LettrerMultiSelection(true))
                {
                    List<LigneConsultationMvtUIView> lstLigneMvtUI = e.EntityView.DonnerListeMvtView(e.EntityView.LettrageManuelUIManager.ListeMvtsSelectionnes);
                    // A partial lettering needs at least two movements: a null list or a single
                    // movement raises a DonneeIncorrecte business error instead.
                    if (lstLigneMvtUI == null || lstLigneMvtUI.Count <= 1)
                    {
                        e.EntityView.CheckBusinessError(COBusinessErrorKinds.DonneeIncorrecte, ConsultationGLUIRules.ObtenirResource("LettrageSelectionnerAuMoins2Mvts"), "L");
                    }
                    else if (EstLettrageEquilibre(lstLigneMvtUI))
                    {
                        // A selection that EstLettrageEquilibre reports as balanced is refused for
                        // partial lettering, so this path only letters unbalanced selections.
                        e.EntityView.CheckBusinessError(COBusinessErrorKinds.DonneeIncorrecte, ConsultationGLUIRules.ObtenirResource("LettrageEquilibre"));
                    }
                    else
                    {
                        // The partial flag is set on the manager before Lettrer is called, so the
                        // lettering code it applies is the partial one.
                        e.EntityView.LettrageManuelUIManager.EstCodeLettragePartiel = true;
                        e.EntityView.Lettrer(null, true); 
                    }
                }
            }
        }
        #endregion

        #region ViserCompteCommand

        /// <summary>
        /// Déclenche le visa de surpervision du compte courant.
        /// </summary>
        [DependOn("DroitVisaGL")]
        [DependOn("PossedeVisaIsarevise")]
        [DependOn("CompteId")]
        public ViewCommand ViserCompteCommand
        {
            get { return GetValue(ViserCompteCommandProperty); }
        }

        /// <summary>
        /// Visa is allowed only when all of these hold: an account id is present, the GL visa right
        /// is Update, PossedeVisaIsarevise is false, and the module was not opened from an external
        /// application. Without an account id the command is always disabled.
        /// </summary>
        private static void ViserCompteCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLModule> e)
        {
            if (!e.EntityView.CompteId.IsNullOrEmpty())
            {
                e.CanExecute = !e.EntityView.CompteId.IsNullOrEmpty() && e.EntityView.DroitVisaGL.Equals(RightType.Update) && !e.EntityView.PossedeVisaIsarevise && !e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault();

                // In accounting-management mode the result is also combined with the collaborative
                // entry right. Lacking that right disables the command even when the other
                // conditions hold.
                if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.GestionComptable)
                {
                    //Ajout du test de droit de modification en mode collaboratif.
                    e.CanExecute = EstDroitSaisieCollaboratif && e.CanExecute;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Does nothing when opened from an external application or before any filter has been
        /// applied.
        /// </summary>
        private static void ViserCompteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault()
                && e.EntityView.DernierFiltreApplique != null)
            {
                // A visa is refused with a message when the consultation shows pending entries,
                // and no save is attempted in that case.
                if (e.EntityView.SelectionClasseEcriture == ClasseEcriture.EcrituresEnAttente)
                {
                    string messageErreur = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.VisaImpossibleModeGestion");
                    DialogBox.ShowMessage(messageErreur, MessageBoxButton.OK);
                }
                else
                {
                    // The visa is applied only when the save of pending edits succeeds, so an
                    // account is never given a visa while edits are left unsaved.
                    if (e.EntityView.SauvegardeSiModification())
                    {
                        e.EntityView.ViserCompte();
                    }
                }
            }
        }
        #endregion Visa

        #region DelettrerCommand

        /// <summary>
        /// Déclenche le délettrage de la sélection de mouvements.
        /// </summary>
        public ViewCommand DelettrerCommand
        {
            get { return GetValue(DelettrerCommandProperty); }
        }

        /// <summary>
        /// Unlettering is ignored when the module comes from an external application. Otherwise
        /// pending edits are saved first, and Delettrer runs only if that save succeeds.
        /// </summary>
        private static void DelettrerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                if (e.EntityView.SauvegardeSiModification())
                {
                    e.EntityView.Delettrer();
                }
            }
        }

        #endregion DelettrerCommand
    }
}

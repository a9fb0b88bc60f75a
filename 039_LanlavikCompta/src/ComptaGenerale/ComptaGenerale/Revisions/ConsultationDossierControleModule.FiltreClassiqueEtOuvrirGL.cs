/*
 * Handles the classic filter of the control-file consultation and the opening of the general
 * ledger from it. Applying the filter first saves any pending row edits, then validates the filter
 * band, memorizes it and refreshes the consultation, with the cycle-change handler detached
 * meanwhile. Resetting restores the default criteria and period, then shows the "filter modified"
 * band until the filter is applied again. Opening the ledger builds a context from the last
 * applied filter and the current row, deriving account intervals from the nearest branch that
 * carries them. Commands are static handlers that forward to instance methods through
 * e.EntityView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;

using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Consultation d'une page de mise au net, d'un comité ou d'un chapitre
    /// </summary>
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>,
                                  IPerioBrancheManager<DossierControleBrancheUI>, IFournisseurUtilisateur, IInfoBrancheConsultation,
                                  IFournisseurCommentairesCompteUI, INotificationModule, IContexteInitialiseur<ContexteInformationRevision>, IVueModule
    {

        #region Filtre classique

        #region AppliquerFiltre

        /// <summary>
        /// effectuer le rafraichissement de la consultation et la synchronisation du cycle avec les 3 bandeaux
        /// </summary>
        protected override void AppliquerFiltre()
        {

            // The cycle-changed handler stays detached for the whole method and is reattached at
            // the end even when the filter is not applied, so cycle changes made during the
            // refresh do not run CycleCourantIdProperty_Changed.
            CycleCourantIdProperty.Changed -= CycleCourantIdProperty_Changed;
            bool EtreValide = true;

            // Because && binds tighter than ||, this reads as: the list is editing, or there is a
            // selection whose first item is editing; pending edits must be saved first.
            if (CurrentItems.IsEditing || !CurrentItems.SelectedItems.IsNullOrEmpty() && CurrentItems.SelectedItems[0].IsEditing)
            {
                // If validation or saving fails, nothing below runs: the filter is neither
                // memorized nor applied, and the consultation is not refreshed.
                EtreValide = ValiderEtSauvegarder();
            }

            if (EtreValide)
            {

                //Validation du bandeau Filtre
                if (Filtres != null && Filtres.IsEditing)
                {
                    // When validation fails, EndEdit is skipped and the filter band stays in edit
                    // mode, yet the memorization and refresh below still run.
                    if (Filtres.Validate(CultureInfo.CurrentUICulture))
                    {
                        Filtres.EndEdit();
                    }
                }

                // The ledger-opening code further down reads DernierFiltreApplique in preference
                // to the live Filtres whenever it is not null.
                MemoriserDernierFiltreApplique();


                //l'exercice / période est modifiée
                estPeriodeModifiee = true;

                //pour initialiser la périodicité
                estMAJCycleDemande = true;
                // These three state changes are made before ActualiserDossierControle so the
                // refresh runs with the period marked as changed, a cycle update requested and no
                // current periodic program.
                ProgTrvPerioCourant = null;
                                                   
                ActualiserDossierControle(true, true);
            }
            CycleCourantIdProperty.Changed += CycleCourantIdProperty_Changed;
        }

        /// <summary>
        /// Commande d'application du filtre
        /// </summary>
        public ViewCommand AppliquerFiltreCommand
        {
            get
            {
                return GetValue<ViewCommand>(AppliquerFiltreCommandProperty);
            }
        }

        /// <summary>
        /// Static handler: the module instance comes from e.EntityView, and the command only
        /// forwards to AppliquerFiltre.
        /// </summary>
        private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.AppliquerFiltre();
        }
        #endregion

        /// <summary>
        /// Evénement levé pour demander de positionner le focus sur le bouton Appliquer
        /// </summary>
        public event EventHandler<EventArgs> PositionnerFocusSurAppliquer;

        /// <summary>
        /// Evénement levé pour demander de positionner le focus sur la première cellule de la grille
        /// </summary>
        public event EventHandler<EventArgs> PositionnerFocusSurCellule;

        /// <summary>
        /// Rétablir les valeurs par défaut pour les filtres
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            // The business criteria are reset first; cancelling the band's edit afterwards
            // discards values the user typed but never applied.
            ValoriserFiltreParDefaut(Filtres.Entity);
            if (Filtres.IsEditing)
            {
                Filtres.CancelEdit();
            }

            // The default period is written only when the result passes CheckBusinessResult and
            // carries a value; otherwise PeriodeId keeps what ValoriserFiltreParDefaut set.
            BusinessResult<Periode> reussite = DonnerPeriodeParDefaut();
            if (CheckBusinessResult(reussite) && reussite.Value != null)
            {
                Filtres.SetValueWithoutEdit(CriteresDossierControleView.PeriodeIdProperty, reussite.Value.Id);
            }

            // The reset criteria are copied into the band, which is refreshed; the "filter
            // modified" band is then shown because this reset is not applied until the user clicks
            // Apply, where focus is sent.
            ValoriserFiltreVisuel(Filtres.Entity);
            Filtres.Refresh();

            AfficherNotificationFiltreEnModification();
            PositionnerFocusSurAppliquer(this, new EventArgs());
        }

        /// <summary>
        /// Valoriser le filtre visuel à partir du filtre métier en tenant compte de l'état d'édition du filtre visuel
        /// </summary>
        /// <param name="critere">Filtre métier valorisé</param>
        private void ValoriserFiltreVisuel(CriteresDossierControle critere)
        {
            // Any pending edit is cancelled before copying, so the five values below replace typed
            // but unapplied input without putting the band back into edit mode.
            if (Filtres.IsEditing)
            {
                Filtres.CancelEdit();
            }
            Filtres.SetValueWithoutEdit(CriteresDossierControleView.TousCyclesProperty, critere.TousCycles);
            Filtres.SetValueWithoutEdit(CriteresDossierControleView.ControlesSansAnomalieProperty, critere.ControlesSansAnomalie);
            Filtres.SetValueWithoutEdit(CriteresDossierControleView.ReplierOuvertureProperty, critere.ReplierOuverture);
            Filtres.SetValueWithoutEdit(CriteresDossierControleView.EtatBrancheVisaProperty, critere.EtatBrancheVisa);
            Filtres.SetValueWithoutEdit(CriteresDossierControleView.CriteresCommentaireProperty, critere.CriteresCommentaire); 
        }

        #endregion

        #region AppliquerFiltreSecondaire
        /// <summary>
        /// Commande d'application du filtre secondaire
        /// </summary>
        public ViewCommand AppliquerFiltreSecondaireCommand
        {
            get
            {
                return GetValue<ViewCommand>(AppliquerFiltreSecondaireCommandProperty);
            }
        }

        /// <summary>
        /// Static handler forwarding to AppliquerFiltreSecondaire on the module taken from
        /// e.EntityView.
        /// </summary>
        private static void AppliquerFiltreSecondaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.AppliquerFiltreSecondaire();
        }

        #endregion

        #region ReinitialiserFiltre

        /// <summary>
        /// Commande de réinitialisation du filtre
        /// </summary>
        public ViewCommand ReinitialiserFiltreCommand
        {
            get
            {
                return GetValue<ViewCommand>(ReinitialiserFiltreCommandProperty);
            }
        }

        /// <summary>
        /// Static handler forwarding to ReinitialiserFiltre on the module taken from e.EntityView.
        /// </summary>
        private static void ReinitialiserFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.ReinitialiserFiltre();
        }

        #endregion

        #region OuvrirGL
        /// <summary>
        /// Commande d'ouverture du grand livre
        /// </summary>
        public ViewCommand OuvrirGLCommand
        {
            get
            {
                return GetValue<ViewCommand>(OuvrirGLCommandProperty);
            }
        }

        private static void OuvrirGLCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            // Without the general-ledger consultation right, the command does nothing and shows no
            // message.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre))
            {
                // The context is built from the module's state, then handed to the shared ledger
                // form proxy for display.
                ContexteInformationGL contexte = e.EntityView.InitialiserContexteOuvertureGL();
                ((ComptaGenerale.Consultations.GLs.ConsultationGLFormProxy)ComptaGenerale.Consultations.GLs.ConsultationGLFormProxy.Instance).Show(contexte);
            }
        }



        private ContexteInformationGL InitialiserContexteOuvertureGL()
        {
            // When there is no current cycle, the default Guid is sent as the cycle id.
            ContexteConsultationGL contexte = new ContexteConsultationGL();

            //On envoie le cycle sélectionné
            contexte.CycleIdFonc = IdFonctionnelCycleCourant ?? new Guid();

            // Both dates come from the last applied filter when one exists, so values edited in
            // the band but not yet applied do not reach the ledger.
            contexte.DateDebutConsultation = (this.DernierFiltreApplique != null) ? this.DernierFiltreApplique.DtDebutConsultation : this.Filtres.DtDebutConsultation;
            contexte.DateFinConsultation = (this.DernierFiltreApplique != null) ? this.DernierFiltreApplique.DtFinConsultation : this.Filtres.DtFinConsultation;

            contexte.ModuleAppelant = ModuleAppelant.ConsultationDossierControle;
            // Besides returning the intervals, this call writes LibBranche and LibNatureBranche on
            // the same context.
            contexte.ListeIntervalleDetail = DonnerListeIntervalleDetail(contexte);

            return new ContexteInformationGL(contexte);

        }

        /// <summary>
        /// Retourne la liste des intervalles pour filtrer la consultation du GL à partir de la consultation du dossier de contrôle
        /// </summary>
        private List<IntervalleDetail> DonnerListeIntervalleDetail(ContexteConsultationGL contexte)
        {
            List<IntervalleDetail> listeIntervalleDetail = null;
            // When all cycles are selected, null is returned and the ledger gets no interval
            // restriction; the band's TousCycles is read through .Value, so it is expected to be
            // set when no filter has been applied.
            if (!((this.DernierFiltreApplique != null) ? this.DernierFiltreApplique.TousCycles : this.Filtres.TousCycles.Value))
            {
                // From here the list starts empty and stays empty when there is no current row.
                listeIntervalleDetail = new List<IntervalleDetail>();

                if (CurrentItems != null && CurrentItems.HasElement() && CurrentItems.CurrentItem != null)
                {

                    DossierControleBrancheUIView brancheMaitre = new DossierControleBrancheUIView();
                    DossierControleBrancheUIView brancheSelectionnee = CurrentItems.CurrentItem;

                    // A Branche is its own master; a PageMiseAuNet goes through
                    // DonnerBrancheMaitre; a Chapitre or PageVerification is first looked up by
                    // its IdFonctionnelChapitre. Any other type keeps the empty view created
                    // above.
                    switch (CurrentItems.CurrentItem.BrancheType)
                    {
                        case ProgTrvBrancheType.Branche:
                            brancheMaitre = brancheSelectionnee;
                            break;
                        case ProgTrvBrancheType.PageMiseAuNet:
                            brancheMaitre = DonnerBrancheMaitre(brancheSelectionnee);
                            break;
                        case ProgTrvBrancheType.Chapitre:
                            brancheMaitre = DonnerBrancheMaitre(DonnerBrancheView(brancheSelectionnee.IdFonctionnelChapitre.Value, 1));
                            break;
                        case ProgTrvBrancheType.PageVerification:
                            brancheMaitre = DonnerBrancheMaitre(DonnerBrancheView(brancheSelectionnee.IdFonctionnelChapitre.Value, 1));
                            break;
                    }

                    // The presence test uses the view's interval list, while the conversion reads
                    // the one on brancheMaitre.Entity.
                    if (brancheMaitre.ListeProgTrvPerioBrancheIntervCpt != null && brancheMaitre.ListeProgTrvPerioBrancheIntervCpt.HasElement())
                    {
                        listeIntervalleDetail = ConsultationDossierControlUIRules.ListeProgTrvPerioBrancheIntervCptVersListeIntervalleDetail(brancheMaitre.Entity.ListeProgTrvPerioBrancheIntervCpt);
                        // Sorting by starting account happens before the bounds are padded by
                        // CompleterCompte.
                        listeIntervalleDetail = listeIntervalleDetail.OrderBy(p => p.CompteDebut).ToList();
                        this.CompleterCompte(listeIntervalleDetail);

                    }
                    else
                    {
                        // A master branch without intervals yields null, so the ledger is not
                        // restricted even though a single cycle is filtered; the labels are still
                        // filled below.
                        listeIntervalleDetail = null;
                    }

                    // Labels come from the resolved master branch, which is the empty view when
                    // the row type matched no case.
                    contexte.LibBranche = brancheMaitre.CodeLibelle;
                    contexte.LibNatureBranche = brancheMaitre.BrancheType.ToString();
                }

            }

            return listeIntervalleDetail;
        }

        private void CompleterCompte(List<IntervalleDetail> listeIntervalleDetail)
        {
            // Every bound is completed to the account number length configured for the current
            // dossier.
            int taille = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

            foreach (IntervalleDetail interv in listeIntervalleDetail)
            {
                // Starting bounds are completed with CaractereCompletionCompte0 and ending bounds
                // with CaractereCompletionCompte9, in place on each list item.
                interv.CompteDebut = CompteRules.CompleterCompte(interv.CompteDebut, CompteRules.CaractereCompletionCompte0, taille);
                interv.CompteFin = CompteRules.CompleterCompte(interv.CompteFin, CompteRules.CaractereCompletionCompte9, taille);
            }

        }

        private DossierControleBrancheUIView DonnerBrancheMaitre(DossierControleBrancheUIView chapitre)
        {
            // A branch is kept only if EstSupervision is not true (null counts as false) and it
            // has at least one interval; otherwise its parent is returned as is, without checking
            // that parent in turn.
            return (chapitre.EstSupervision != true && chapitre.ListeProgTrvPerioBrancheIntervCpt != null && chapitre.ListeProgTrvPerioBrancheIntervCpt.HasElement()) ? chapitre : DonnerBrancheParentView(chapitre.IdFonctionnel);
        }
        #endregion

        #region BandeauInformationDisplayMode

        /// <summary>
        /// Accesseur sur le champ BandeauInformationDisplayModeProperty
        /// </summary>
        public DataInformationBlockDisplayMode BandeauInformationDisplayMode
        {
            get
            {
                return GetValue(BandeauInformationDisplayModeProperty);
            }
            set
            {
                SetValue(BandeauInformationDisplayModeProperty, value);
            }
        }

        /// <summary>
        /// Afficher la notification "Le filtre a été modifié, vous devez le valider"
        /// </summary>
        public void AfficherNotificationFiltreEnModification()
        {
            // Switching to Information is the only change; the band is left alone when it is
            // already in that mode.
            if (BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
            {
                BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
            }
        }

        /// <summary>
        /// Arrêter d'afficher la notification "Le filtre a été modifié, vous devez le valider"
        /// </summary>
        public void AnnulerNotificationFiltreEnModification()
        {
            // Only the Information mode is reset to None; any other mode is left untouched.
            if (BandeauInformationDisplayMode == DataInformationBlockDisplayMode.Information)
            {
                BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;
            }
        }

        #endregion

        #region CycleCourantId

        /// <summary>
        /// Only the comment with NoOrdre 1 is tracked, and its old value is kept only when the
        /// plain text extracted from the new RTF differs from e.OldValue.
        /// </summary>
        private void CommentaireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView, string> e)
        {

            //On met à jour l'ancienne valeur du premier commentaire 
            if (e.EntityView.NoOrdre == 1 && !string.Equals(RTFHelper.RTFToText(e.EntityView.Commentaire), e.OldValue))
            {
                _ancienPremierCommentaire = e.OldValue;
            }
        }

        /// <summary>
        /// Holds the previous value of the first comment, written only by
        /// CommentaireProperty_Changed.
        /// </summary>
        private string _ancienPremierCommentaire
        {
            get; set;
        }


        private void ConsultationDossierControleModule_Notified(object sender, MajClasseurFeuilTrvDossierEventArgs e)
        {
            // The first listed branch whose IdTechnique equals e.BrancheId is updated; when none
            // matches, the notification is ignored.
            DossierControleBrancheUIView brancheModifiee = this.CurrentItems.Where(brancheDeLaListe => GuidHelper.IsEqual(e.BrancheId, brancheDeLaListe.IdTechnique)).FirstOrDefault();
            if (brancheModifiee != null && brancheModifiee.FeuilTrv != null && brancheModifiee.FeuilTrv.Tableur != null)
            {
                // The workbook and dictionary codes go on the spreadsheet view and the entries
                // list on the worksheet view, all written without starting an edit, and only when
                // the branch has both a worksheet and a spreadsheet.
                brancheModifiee.FeuilTrv.Tableur.SetValueWithoutEdit(ProgTrvPerioBrancheFeuilTrvTableurView.TableurProperty, e.Classeur);
                brancheModifiee.FeuilTrv.Tableur.SetValueWithoutEdit(ProgTrvPerioBrancheFeuilTrvTableurView.listeCodesDicoProperty, e.listeCodesDico);
                brancheModifiee.FeuilTrv.SetValueWithoutEdit(ProgTrvPerioBrancheFeuilTrvView.ListeFeuilTrvEcritureProperty, e.listeFeuilTrvEcri);
            }
        }



        #endregion CycleCourantId
        private bool estDemandeActualisationFT { get; set; }


    }
}

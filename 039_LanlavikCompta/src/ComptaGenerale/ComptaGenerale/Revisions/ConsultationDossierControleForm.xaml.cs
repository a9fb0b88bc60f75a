using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIControls;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Microsoft.Windows.Controls;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Partial class de la fenêtre servant à l'affichage du grille de consultation Dossier Contrôle.
    /// </summary>
    public partial class ConsultationDossierControleForm : ContexteFormBase
    {
        #region Members

        /// <summary>
        /// Variables servant à la gestion du focus, permet de se reposizionner sur la cellule qui a été cliqué lors de l'affichage du menu contextuel
        /// </summary>
        private Microsoft.Windows.Controls.DataGridColumn dernierCelluleFocus;
        private Microsoft.Windows.Controls.DataGridColumn svgCelluleColonneAvecFocus;

        private enum ImageColonneCommentaireType
        {
            PointImportant,
            NoteSynthese,
            PointReportable,
            ReprisEditionDossierAnnuel
        }
        #endregion Members

        #region Module

        /// <summary>
        /// Module métier associé à la fenêtre.
        /// </summary>
        public ConsultationDossierControleModule Module
        {
            // The getter casts InternalModule to ConsultationDossierControleModule, so assigning
            // any other module type makes this property throw.
            get { return (ConsultationDossierControleModule)this.InternalModule; }
            set { this.InternalModule = (IUIModule)value; }
        }

        /// <summary>
        /// Création du module métier de la fenêtre.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = (IUIModule)UIModuleFactory.CreateModule<ConsultationDossierControleModule>();
        }

        #endregion Module

        #region Constructeurs

        /// <summary>
        /// Constructeur de la fenêtre de consultation Dossier Contrôle
        /// </summary>
        public ConsultationDossierControleForm()
        {
            this.InitializeComponent();

            this.InitializeModule();

            //Branchement Vue-module.
            this.Module.UIFormMetier = this;
            // The module must be created and linked to the view before any event below is wired,
            // since those handlers all go through Module.
            this.Module.BrancherVueModule(this);

            //Evenements de la cycle de navigation de cycle
            this.xNavigationCycle.VerifierBusinessResult += this.NavigationCycle_VerifierBusinessResult;
            this.xNavigationCycle.InitialiserParams += this.NavigationCycle_InitialiserParams;
			this.xNavigationCycle.InitialiserInfoMonitoringParams += this.XNavigationCycle_InitialiserInfoMonitoringParams;
            this.xNavigationCycle.ChangementCycle += this.xNavigationCycle_ChangementCycle;
            this.xNavigationCycle.PreviewNavigation += this.xNavigationCycle_PreviewNavigation;

            #region commandes
            this.KeyDown += new System.Windows.Input.KeyEventHandler(ConsultationDossierControleForm_KeyDown);

            //setting du focus sur la datagrid
            this.xDataGridDossierControle.CurrentCellChanged += this.xDataGridDossierControle_CurrentCellChanged;
            // The module is given the grid before the focus events are wired so its handlers can
            // address rows in it.
            this.Module.DataGridDossierControle = this.xDataGridDossierControle;

            this.Module.PositionnerFocusSurAppliquer += this.Module_PositionnerFocusSurAppliquer;
            this.Module.PositionnerFocusSurCellule += this.Module_PositionnerFocusSurCellule;
            this.Module.SauvegarderCelluleAvecFocus += this.Module_SauvegarderCelluleAvecFocus;
            this.Module.PositionnerFocusSurCommentaire += this.Module_PositionnerFocusSurCommentaire;

            //setting du curent item pour le cas du click droit sur la grid lié à l'affichage du control menu.
            this.xDataGridDossierControle.ContextMenuOpening += this.xDataGridDossierControle_ContextMenuOpening;
            #endregion
            this.Activated += this.ConsultationDossierControleForm_Activated;
            Lanlavik.Windows.UIFocusManager.SetFocus(this.xDataGridDossierControle);

            this.Closed += this.ConsultationDossierControleForm_Closed;


        }

        private void xDataGridDossierControle_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The current item is moved to the right-clicked row only when the view is not
            // modifiable; in an editable view the current row is left where it is.
            if (this.Module.EstConsultationModifiable == false)
            {
                object dateContextCellule = null;

                // The original source can be a content element such as a run of rich text in the
                // comment column, which is not a FrameworkElement, so both kinds are checked for a
                // data context.
                if (e.OriginalSource is FrameworkElement)
                {
                    dateContextCellule = (e.OriginalSource as FrameworkElement).DataContext;
                }
                else if (e.OriginalSource is FrameworkContentElement)
                {
                    dateContextCellule = (e.OriginalSource as FrameworkContentElement).DataContext;
                }

                if (dateContextCellule != null)
                {
                    var dataContextCelluleSelected = dateContextCellule as EntityViewBase<DossierControleBrancheUI>;
                    //On affecte l'item qui est cliqué droit en currentItem de la datagrid
                    if (this.Module.CurrentItems != null && dataContextCelluleSelected != null
                        && this.Module.CurrentItems.SelectedItems.Count == 1 &&
                        this.Module.CurrentItems.CurrentItem != dataContextCelluleSelected)
                    {
                        this.Module.CurrentItems.MoveCurrentTo(dataContextCelluleSelected as DossierControleBrancheUIView);
                    }
                } // FIN if dateContextCellule != null
                //otherwise do nothing!
            }
        }

        void ConsultationDossierControleForm_Closed(object sender, EventArgs e)
        {
            //Suppression de la notification en cours pour cette fiche puisqu'on la quitte
            Module.NotificationManager.RetirerNotification();

            //Fermeture de la page Internet AFC-INFO si elle est ouverte
            if (Lanlavik.Windows.UIFormProxy<ConsultationAideBrancheFormProxy>.Instance.HasInstance())
            {
                Lanlavik.Windows.UIFormProxy<ConsultationAideBrancheFormProxy>.Instance.Fermer();
            }
        }

        private void ConsultationDossierControleForm_Activated(object sender, EventArgs e)
        {
            // Messages received while the window was inactive are processed each time it regains
            // activation.
            this.Module.TraiterMessagesRecus();
        }


        private void Module_PositionnerFocusSurCommentaire(object sender, EventArgs e)
        {
            if (this.Module.LigneAFocus != null)
            {
                Lanlavik.Windows.UIFocusManager.SetFocusOnCell(this.xDataGridDossierControle, this.Module.LigneAFocus, this.xColCommentaire);
            }
        }

        private void Module_SauvegarderCelluleAvecFocus(object sender, EventArgs e)
        {
            // The column that had focus is kept aside before the module acts, because the grid's
            // current cell can change meanwhile; PositionnerFocusSurCellule restores it
            // afterwards.
            this.svgCelluleColonneAvecFocus = this.dernierCelluleFocus;
        }

        /// <summary>
        /// Get the new cell focused
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void xDataGridDossierControle_CurrentCellChanged(object sender, EventArgs e)
        {
            var cellule = this.xDataGridDossierControle.CurrentCell;
            //Lors du changement de focus entre deux cellules
            if (this.xDataGridDossierControle.CurrentCell.Column != null)
            {
                this.dernierCelluleFocus = this.xDataGridDossierControle.CurrentCell.Column;
            }
        }

        private void Module_PositionnerFocusSurCellule(object sender, EventArgs e)
        {
            // The saved column is restored only if one was recorded by
            // SauvegarderCelluleAvecFocus; without it there is no cell to return to.
            if (this.Module.LigneAFocus != null && this.svgCelluleColonneAvecFocus != null)
            {
                //Permet de rafraichir l'état du focus de la cellule pour l'affichage du curseur c'est lourd mais il n'y a pas d'autre choix avec la lib
                Lanlavik.Windows.UIFocusManager.SetFocus(this.xDataGridDossierControle);

                Lanlavik.Windows.UIFocusManager.SetFocusOnCell(this.xDataGridDossierControle, this.Module.LigneAFocus, this.svgCelluleColonneAvecFocus);
            }
        }

        /// <summary>
        /// Repositionne le focus sur le bouton appliquer après la validation de l'action sur le commentaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Module_PositionnerFocusSurAppliquer(object sender, EventArgs e)
        {
            this.xBtnAppliquer.Focus();
        }

        /// <summary>
        /// Validation et sauvegarde avant le changement de cycle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void xNavigationCycle_PreviewNavigation(object sender, ExecutedEventArgs e)
        {
            // Reporting the result of the validation and save in e.Success lets the navigation
            // control cancel the cycle change when pending edits fail to save, so unsaved changes
            // are not lost by switching cycles.
            e.Success = Module.ValiderEtSauvegarder();
        }

        /// <summary>
        /// Changement de cycle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void xNavigationCycle_ChangementCycle(object sender, EventArgs e)
        {
            Guid? key = this.xNavigationCycle.xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?;
            // A null or empty key leaves the current cycle loaded, so a lookup cleared without a
            // selection never triggers a reload.
            if (!GuidHelper.IsNullOrEmpty(key))
            {
                this.Module.ChangerCycle(key);
            }
        }

        void NavigationCycle_InitialiserParams(object sender, InitialiserParamCycleEventArgs e)
        {
            if (e != null)
            {
                this.Module.InitialiserLookupNavigationCycle(e.CycleRevisionLookupParams);
            }
        }

		void XNavigationCycle_InitialiserInfoMonitoringParams(object sender, EchangerInformationMonitoringAzureEventArgs e)
		{
			if (e != null)
			{
				this.Module.EchangerInfoMonitoring(e.ChronoDureeChangementCycle);
			}
		}

        /// <summary>
        /// Traite les erreurs serveurs.
        /// </summary>
        void NavigationCycle_VerifierBusinessResult(object sender, VerifierBusinessResultEventArgs e)
        {
            this.Module.CheckBusinessResult(e.businessResult);
        }

        private void xDataGridDossierControle_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.xDataGridDossierControle.CurrentColumn != null && (this.Module.CurrentItems != null) && (this.Module.CurrentItems.CurrentItem != null))
            {
                //traitement colonnes Document et Aide

                if (this.xDataGridDossierControle.CurrentColumn is ExtendedDataGridImageColumn)
                {
                    if (this.xDataGridDossierControle.CurrentColumn == this.xColonneDoc)
                    {
                        this.Module.VisualiserDocument();
                        return;
                    }
                    else if (this.xDataGridDossierControle.CurrentColumn == this.xColonneAide)
                    {
                        this.Module.AfficherAide();
                        return;
                    }
                }//les DataGridImageColumn non correspondantes ne sont pas traitées pour éviter d'afficher la fiche de GD
                //traitement des autres colonnes
                else if (!EstColonneQualifiantCommentaire)
                {
                    // Branches without a worksheet have FeuilTrv null, and AfficherFeuilTravail
                    // dereferences it without checking.
                    if (this.Module.CurrentItems.CurrentItem.FeuilTrv != null)
                    {
                        this.AfficherFeuilTravail();
                    }
                }
            }

        }

        /// <summary>
        /// Evenement à gerer lors de la touche espace pour avoir le meme comportement que la double click pour l'ouverture de dossier travail
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConsultationDossierControleForm_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Space)
            {
                var cell = this.xDataGridDossierControle.CurrentCell;
                if (EstColonneQualifiantCommentaire)
                {
                    this.SelectionnerImageColonneCommentaire();
                }
                else if ((!EstColonneQualifiantCommentaire && this.xDataGridDossierControle.CurrentColumn != this.xColonneDoc)
                    && (this.Module.CurrentItems.CurrentItem != null) && (this.Module.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Feuille))
                {
                    // Ouverture de la feuille => TAC 172510
                    this.AfficherFeuilTravail();
                }
            }

        }

        #endregion

        /// <summary>
        /// lors du relachement du cliquer de la souris, on verifie si l'evenement est sur les ligne et la cellule.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xDataGridDossierControle_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Clicks on the scroll bars reach this handler with the scroll viewer as source and
            // are ignored so they do not act on the current cell.
            if (!(e.OriginalSource is ExtendedScrollViewer))
            {
                var grid = sender as Lanlavik.Windows.Controls.ExtendedDataGrid;
                //Permet d'anticiper l'affichage de la fenetre de confirmation
                if (grid.CurrentCell.Column is ExtendedDataGridImageColumn)
                {
                    //Si l'utilisateur change la colonne ou la branche mais qu'il y a un regroupement manuel, un message'affichera.
                    if (((grid.CurrentColumn == xColRegroupementCycle) && (this.Module.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.RUBRIQUE))
                        || ((grid.CurrentColumn == xColRegroupementChapitre) && (this.Module.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Cycle)))
                    {
                        this.Module.SimulerRegroupement();
                    }
                }
            }
        }

        #region Affichage et gestion de la FeuilleTravail.

        /// <summary>
        /// Retourne vrai s'il s'agit d'une colonne commentaire (Colonnes G,H,I,J)
        /// </summary>
        private bool EstColonneQualifiantCommentaire
        {
            get
            {
                if ((this.xDataGridDossierControle.CurrentColumn != null)
                    && (this.xDataGridDossierControle.CurrentColumn == this.xColonnePointImportant
                        || this.xDataGridDossierControle.CurrentColumn == this.xColonneNoteDeSynthese
                        || this.xDataGridDossierControle.CurrentColumn == this.xColonnePointReportable
                        || this.xDataGridDossierControle.CurrentColumn == this.xColonneReprisAnnuel
                       )
                   )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Affiche la feuille travail de la branche courante.
        /// </summary>
        private void AfficherFeuilTravail()
        {
            // A paper worksheet opens only with execution rights on worksheet display; an
            // interactive one opens regardless of that right.
            if ((this.Module.CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Edition && this.Module.DroitAffichageFeuilTrvEdition == RightType.Update)
                || (this.Module.CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur))
            {
                FeuilTrvActionDefaut? actionFeuille = null;

                // L'action "Afficher" est réservé aux feuilles Papier, pour les feuilles interactives il n'y a pas de notion d'édition
                if (this.Module.CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Edition)
                {
                    // An action stored on the worksheet takes precedence; otherwise the default
                    // action of the worksheet linked to the branch parameters is used, and if
                    // neither exists the action stays null.
                    if (this.Module.CurrentItems.CurrentItem.FeuilTrv.ActionFeuilTrv.HasValue)
                    {
                        actionFeuille = this.Module.CurrentItems.CurrentItem.FeuilTrv.ActionFeuilTrv.Value;
                    }
                    else
                    {
                        ProgTrvBranche branche = this.Module.DonnerParametreBranche(this.Module.CurrentItems.CurrentItem.IdFonctionnel);
                        if (branche != null && branche.CaracteristiquesBranche != null && branche.CaracteristiquesBranche.FeuilleTrvAssociee != null)
                        {
                            actionFeuille = branche.CaracteristiquesBranche.FeuilleTrvAssociee.FeuilTrvActionDefautId;
                        }
                    }

                    //Rajout pour l'affichage de feuilles Papier en consultation lorsque les droits sont en consultation
                    if (this.Module.DroitAffichageGrilleSaisieFeuilTrvEdition != RightType.Update && actionFeuille.GetValueOrDefault() == FeuilTrvActionDefaut.Editer)
                    {
                        actionFeuille = FeuilTrvActionDefaut.Afficher;
                    }
                }
                this.Module.AfficherFeuilTravail(actionFeuille);
            }
        }

        /// <summary>
        /// Permet de gerer les evenements de l'utilisateur sur les cellules concernant les images pour les commentaires
        /// Identifie la colonne qui possède le focus et perment de mettre a jour son état (QualifiantCommentaire))
        /// </summary>
        private void SelectionnerImageColonneCommentaire()
        {
            // Flags are toggled only when the view is modifiable and the current row grants
            // execution rights on comments; otherwise the key press is silently ignored.
            if (this.Module.EstConsultationModifiable)
            {
                ImageColonneCommentaireType? typeImage = null;
                if (this.xDataGridDossierControle.CurrentCell.Column == this.xColonnePointImportant)
                {
                    typeImage = ImageColonneCommentaireType.PointImportant;
                }
                else if (this.xDataGridDossierControle.CurrentCell.Column == this.xColonnePointReportable)
                {
                    typeImage = ImageColonneCommentaireType.PointReportable;
                }
                else if (this.xDataGridDossierControle.CurrentCell.Column == this.xColonneNoteDeSynthese)
                {
                    typeImage = ImageColonneCommentaireType.NoteSynthese;
                }
                else if (this.xDataGridDossierControle.CurrentCell.Column == this.xColonneReprisAnnuel)
                {
                    typeImage = ImageColonneCommentaireType.ReprisEditionDossierAnnuel;
                }
                // typeImage stays null when the current cell is not one of the four flag columns,
                // and nothing is updated.
                if (typeImage.HasValue && this.Module.CurrentItems != null && this.Module.CurrentItems.CurrentItem != null
                    && this.Module.CurrentItems.CurrentItem.DroitModifCommentaire == RightType.Update)
                {
                    this.MajImageColonneCommentaire(typeImage.Value);
                }
            }
        }

        /// <summary>
        /// Met à jour l'image du commentaire selon la colonne selectionnée
        /// </summary>
        /// <param name="typeImage">Le type de colonne employée.</param>
        private void MajImageColonneCommentaire(ImageColonneCommentaireType typeImage)
        {
            switch (typeImage)
            {
                case ImageColonneCommentaireType.PointImportant:
                    this.Module.MAJEstPointImportant();
                    break;
                case ImageColonneCommentaireType.NoteSynthese:
                    this.Module.MAJEstNoteSynthese();
                    break;
                case ImageColonneCommentaireType.PointReportable:
                    this.Module.MAJEstPointReportable();
                    break;
                case ImageColonneCommentaireType.ReprisEditionDossierAnnuel:
                    this.Module.MAJEstReprisEditionDossierAnnuel();
                    break;
            }
        }

        #endregion

        #region IContextFormBase Members

        public void ShowDTAvecProgTrvPerio(ProgTrvPerio progTrvPerio, VersionProgTravail versionProgTravail, bool estActifSurDomaine)
        {
            // The consultation context wraps the period programme, its version and the domain flag
            // before being passed to Show as the initialisation context.
            ContexteConsultationRevision contexteConsultationRevision = new ContexteConsultationRevision();
            contexteConsultationRevision.ProgTrvPerio = progTrvPerio;
            contexteConsultationRevision.VersionProgTravail = versionProgTravail;
            contexteConsultationRevision.EstProgActifSurDomaine = estActifSurDomaine;

            ContexteInformationRevision contexteInitialisation = null;

            contexteInitialisation = new ContexteInformationRevision(contexteConsultationRevision);

            this.Show(contexteInitialisation);
        }

        #endregion
    }
}

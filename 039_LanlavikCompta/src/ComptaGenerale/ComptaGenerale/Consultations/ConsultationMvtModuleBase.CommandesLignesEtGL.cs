/*
 * Supplies the consultation module's payment-mode lookup and the commands that act on its list of
 * consultation lines. The commands open the entry viewer or the correction screen, refresh the
 * list, change the line selection, open general or analytic ledgers, and step to the previous
 * period. Each command is a ViewCommand read through GetValue and paired with static CanExecute
 * and Execute handlers, which reach the module instance through e.EntityView. Most handlers check
 * ParametrageVisuel.EstDepuisApplicationExterne, access rights and SauvegardeSiModification before
 * acting. The ledger commands build their opening context through the virtual
 * InitContexteOuvrirGLCommand, which reads the current line and the loading filter, and then show
 * it through a ledger form proxy.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Rights;
using Lanlavik.Data;
using System.Reflection;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using System.Timers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// Module encapsulant la logique de consultation des mouvements ecritures comptables avec possibilite de filtrage sur les paramètres de chargement et/ou d'affichage.
	/// </summary>
	public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> :
		CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>,
		IVueModule,
		INotificationModule
		where TEntity : class
		where TEntityView : ViewBase<TEntity>
		where TFilterEntity : Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.FiltreConsultationMvt
		where TFilterEntityView : ViewBase<TFilterEntity>
	{
		#region Service fournissant les informations d'un modèle

		/// <summary>
		/// Permet d'obtenir un mode de règlement.
		/// </summary>
		/// <param name="dossierId">L'identifiant du dossier auquel appartient le mode de règlement.</param>
		/// <param name="modeReglement">Le identifiant du mode de règlement à charger.</param>
		/// <returns>Un objet <code>ModeReglementCO</code> contenant les informations du modèle.</returns>
		public BusinessResult<ModeReglementCO> ObtenirModeReglement(Guid dossierId, Guid modeReglement)
		{
			// Does not load anything itself: it resolves a ModeReglementDataProvider through
			// InstanceFor and returns that provider's BusinessResult unchanged.
			return this.InstanceFor<ModeReglementDataProvider>(ModeReglementDataProvider.Description).ChargerModeReglement(dossierId, modeReglement);
		}
		#endregion Service fournissant les informations d'un modèle

		#region Commande Ouvrir Visionneuse Ecriture

		/// <summary>
		/// Commande d'affichage de la visionneuse d'écritures.
		/// </summary>
		[DependOnAttribute("ExisteAuMoinsUneLigne")]
		public ViewCommand OuvrirVisionneuseEcritureCommand
		{
			// The command object is read from its registered property, and its handlers are the
			// static methods named after that property. The DependOn attribute ties it to
			// ExisteAuMoinsUneLigne, the same condition its CanExecute tests through the list
			// being non-empty.
			get {return GetValue<ViewCommand>(OuvrirVisionneuseEcritureCommandProperty);}
		}
		
		/// <summary>
		/// Détermine si la commande <see cref="OuvrirVisionneuseEcritureCommand" /> peut être exécutée.
		/// </summary>
		private static void OuvrirVisionneuseEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
		{
			// Enabled whenever the consultation list holds at least one line, whether or not a
			// line is current.
			e.CanExecute = !e.EntityView.ListeLigneConsultation.IsEmpty;
		}

		/// <summary>
		/// Exécution de la commande <see cref="OuvrirVisionneuseEcritureCommand" />.
		/// </summary>
		private static void OuvrirVisionneuseEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
		{
		    // EstDepuisApplicationExterne is compared with != true, so a null value counts like
		    // false and the viewer opens. Only an explicit true blocks it.
		    if (e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true)
		    {
                e.EntityView.AfficherVisionneuseEcriture();    
		    }
		}
		#endregion Commande Ouvrir Visionneuse Ecriture

		#region Commande d'ouvrir correction écriture
		/// <summary>
		/// Commande d'ouverture de la correction d'écriture.
		/// </summary>
		[DependOnAttribute("ExisteAuMoinsUneLigne")]
		public ViewCommand OuvrirCorrectionEcritureCommand
		{
			get {return GetValue<ViewCommand>(OuvrirCorrectionEcritureCommandProperty);}
		}
		
		/// <summary>
		/// Détermine si la commande <see cref="OuvrirCorrectionEcritureCommand" /> peut être exécutée.
		/// </summary>
		private static void OuvrirCorrectionEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
		{
            // Three conditions must all hold: the list is not empty, the module was not opened
            // from an external application, and a current line exists. For example, a filled list
            // with no current line keeps the command disabled.
            e.CanExecute = !e.EntityView.ListeLigneConsultation.IsEmpty && e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true && e.EntityView.ListeLigneConsultation.CurrentItem != null;
		    // The collaborative check runs after the base result is computed and is combined with
		    // it by AND. It can therefore only turn an enabled command off, never enable one the
		    // base conditions refused.
		    if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif)
            {
                // EstDroitSaisieCollaboratif is read from this static handler, so it is a static
                // member and not state of the module instance.
                e.CanExecute = EstDroitSaisieCollaboratif && e.CanExecute;
            }
		}

		/// <summary>
		/// Exécution de la commande <see cref="OuvrirCorrectionEcritureCommand" />.
		/// </summary>
		private static void OuvrirCorrectionEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
		{
		    // Repeats the external-application test from CanExecute, so an Execute call that skips
		    // CanExecute still does nothing in that context.
		    if (e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true)
		    { 
		        // SauvegardeSiModification is evaluated first and short-circuits, so the list
		        // check only runs after it returns true. A false result stops the correction from
		        // opening.
		        if (e.EntityView.SauvegardeSiModification() && !EnumerableHelper.IsNullOrEmpty(e.EntityView.ListeLigneConsultation))
                {
                    // The whole line list is handed to the UI rules, not only the current item, so
                    // choosing the line to correct is left to AfficherActionEcritureModification.
                    ConsultationMvtUIRules.AfficherActionEcritureModification(e.EntityView.ListeLigneConsultation);
                }
            }
        }
		#endregion

        #region ActualiserConsultationCommand
        /// <summary>
        /// Commande permettant d'actualiser la liste des mouvements en consultation sans avoir besoin de passer par le filtre.
        /// </summary>
        public ViewCommand ActualiserConsultationCommand
        {
            // This command has no DependOn attribute and no CanExecute handler here, so its
            // availability does not follow the line count.
            get { return GetValue<ViewCommand>(ActualiserConsultationCommandProperty); }
        }

        private static void ActualiserConsultationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Validates the current filters with the current UI culture. When validation fails,
            // AppliquerFiltre is not called and the displayed lines stay as they were.
            if (e.EntityView.Filtres.Validate(CultureInfo.CurrentUICulture))
            {
                // Reapplies the existing filters directly, so the refresh runs without going
                // through the filter screen.
                e.EntityView.AppliquerFiltre();   
            }
        }
        #endregion ActualiserConsultationCommand

        #region Commande SelectionnerToutesLignesCommand

        /// <summary>
        /// Événement permettant de notifier la vue de la sélection de ligne
        /// </summary>
        public event EventHandler<EventArgs> OnSelectionnerToutesLesLignes;

        /// <summary>
        /// Commande permettant de sélectionner la totalité des lignes de consultation
        /// </summary>
        [DependOnAttribute("ExisteAuMoinsUneLigne")]
        public ViewCommand SelectionnerToutesLignesCommand
        {
            // Selecting all lines is left to the view: Execute raises
            // OnSelectionnerToutesLesLignes, unlike the deselect and invert commands, which change
            // the list themselves.
            get { return GetValue<ViewCommand>(SelectionnerToutesLignesCommandProperty); }
        }

        private static void SelectionnerToutesLignesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            e.CanExecute = !e.EntityView.ListeLigneConsultation.IsEmpty;
        }

        private static void SelectionnerToutesLignesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Passes the command's sender and event args through to subscribers unchanged.
            e.EntityView.OnSelectionnerToutesLesLignes(sender, e);
        }
        #endregion Commande SelectionnerToutesLignesCommand

        #region Commande DeselectionnerToutesLignesCommand
        /// <summary>
        /// Commande permettant de déselectionner la totalité des lignes de consultation
        /// </summary>
        [DependOnAttribute("ExisteAuMoinsUneLigne")]
        public ViewCommand DeselectionnerToutesLignesCommand
        {
            get { return GetValue<ViewCommand>(DeselectionnerToutesLignesCommandProperty); }
        }

        private static void DeselectionnerToutesLignesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            e.CanExecute = !e.EntityView.ListeLigneConsultation.IsEmpty;
        }

        private static void DeselectionnerToutesLignesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Acts directly on the list's selection state, and is enabled by the same non-empty
            // test as the other selection commands.
            e.EntityView.ListeLigneConsultation.UnselectAll();
        }
        #endregion Commande DéselectionnerToutesLignesCommand

        #region Commande InverserSelectionToutesLignesCommand
        /// <summary>
        /// Commande permettant d'inverser la sélection des lignes de consultation
        /// </summary>
        [DependOnAttribute("ExisteAuMoinsUneLigne")]
        public ViewCommand InverserSelectionToutesLignesCommand
        {
            get { return GetValue<ViewCommand>(InverserSelectionToutesLignesCommandProperty); }
        }

        private static void InverserSelectionToutesLignesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            e.CanExecute = !e.EntityView.ListeLigneConsultation.IsEmpty;
        }

        private static void InverserSelectionToutesLignesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // ReverseAllSelection flips each line's selection: selected lines become unselected
            // and the others become selected.
            e.EntityView.ListeLigneConsultation.ReverseAllSelection();
        }
        #endregion Commande InverserSelectionToutesLignesCommand

        #region Ouvrir Autre GL

        /// <summary>
        /// Commande ouvrant un grand livre
        /// </summary>
        public ViewCommand OuvrirAutreGLCommand
        {
            get { return GetValue<ViewCommand>(OuvrirAutreGLCommandProperty); }
        }
        #endregion Ouvrir Autre GL
        #region Action "OuvrirAutreGLCommand" execute
		/// <summary>
		/// Opens a general ledger through a new ConsultationGLFormProxy each time, while
		/// OuvrirGrandLivreCommand reuses the shared Instance.
		/// </summary>
		private static void OuvrirAutreGLCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // The conditions are joined by short-circuit AND, so SauvegardeSiModification runs
            // last. Nothing is saved when the module is external or the ConsultationGrandLivre
            // right is missing.
            if (e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true && 
                ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre) && e.EntityView.SauvegardeSiModification())
            {
                // The arguments are (false, true): the current line's own account is used and the
                // context is marked as an other-ledger opening, which clears the filter's ledger
                // account inside InitContexteOuvrirGLCommand.
                ContexteInformationGL param = e.EntityView.InitContexteOuvrirGLCommand(false, true);
                // The base InitContexteOuvrirGLCommand always returns a new object, so the
                // parameterless Show is reached only when an override returns null.
                if (param == null)
                {
                    new ConsultationGLFormProxy().Show();
                }
                else
                {
                    new ConsultationGLFormProxy().Show(param);
                }
            }
        }
        #endregion Action "OuvrirAutreGLCommand" execute

        #region Ouvrir Autre GL Analytique

        /// <summary>
        /// Commande ouvrant un grand livre.
        /// </summary>
        public ViewCommand OuvrirAutreGLAnalytiqueCommand
        {
            get { return GetValue<ViewCommand>(OuvrirAutreGLAnalytiqueCommandProperty); }
        }
        #endregion Ouvrir Autre GL Analytique
        #region Action "OuvrirAutreGLAnalytiqueCommand" execute
		/// <summary>
		/// The analytic right is checked first, through FunctionManagerHelper. Any right type other
		/// than RightType.None lets the command continue.
		/// </summary>
		private static void OuvrirAutreGLAnalytiqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            if (FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Modules.Analytique.ConsultationGLAnalytique) != RightType.None)
            {
                if (e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true && 
                    e.EntityView.SauvegardeSiModification())
                {
                    // Goes through the analytic context builder, which by default gives the same
                    // context as the general ledger but can be overridden on its own.
                    ContexteInformationGL param = e.EntityView.InitContexteOuvrirGLAnalytiqueCommand(false, true);
                    if (param == null)
                    {
                        new ConsultationGLAnalytiqueFormProxy().Show();
                    }
                    else
                    {
                        new ConsultationGLAnalytiqueFormProxy().Show(param);
                    }
                }
            }
        }
        #endregion Action "GLAnalytiqueCommand" execute

        #region Ouvrir GL Analytique

        /// <summary>
        /// Commande ouvrant un grand livre.
        /// </summary>
        public ViewCommand OuvrirGLAnalytiqueCommand
        {
            get { return GetValue<ViewCommand>(OuvrirGLAnalytiqueCommandProperty); }
        }
        #endregion Ouvrir GL Analytique
        #region Action "OuvrirGLAnalytiqueCommand" execute
        /// <summary>
        /// Same checks as OuvrirAutreGLAnalytiqueCommand, but with estOuvertureAutreGL false and
        /// the shared proxy Instance instead of a new proxy.
        /// </summary>
        private static void OuvrirGLAnalytiqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            if (FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Modules.Analytique.ConsultationGLAnalytique) != RightType.None)
            {
                if (e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true && 
                    e.EntityView.SauvegardeSiModification())
                {
                    ContexteInformationGL param = e.EntityView.InitContexteOuvrirGLAnalytiqueCommand(false, false);
                    if (param == null)
                    {
                        // Uses the shared proxy Instance, so every call reuses the same proxy.
                        ConsultationGLAnalytiqueFormProxy.Instance.Show();
                    }
                    else
                    {
                        ConsultationGLAnalytiqueFormProxy.Instance.Show(param);
                    }
                }
            }
        }
        #endregion Action "OuvrirGLAnalytiqueCommand" execute

        #region OuvrirGrandLivreCommand

        /// <summary>
        /// Commande permettant d'ouvrir un grand livre.
        /// </summary>
        public ViewCommand OuvrirGrandLivreCommand
        {
            get	{return GetValue<ViewCommand>(OuvrirGrandLivreCommandProperty);}
        }
		#endregion OuvrirGrandLivreCommand

        #region Action "OuvrirGrandLivreCommand" execute
        /// <summary>
        /// Action executée suite à l'activation de la commande "<see cref="OuvrirGrandLivreCommand" />".
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché la commande.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
		private static void OuvrirGrandLivreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
		{
			// Unlike the other ledger commands, this handler does not test
			// EstDepuisApplicationExterne. It requires only the ConsultationGrandLivre right and a
			// successful SauvegardeSiModification.
			if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre) && e.EntityView.SauvegardeSiModification())
			{
                // The arguments (false, false) take the current line's own account and keep the
                // filter's ledger account.
                ContexteInformationGL param = e.EntityView.InitContexteOuvrirGLCommand(false, false);
				if (param == null)
				{
					ConsultationGLFormProxy.Instance.Show();
				}
				else
				{
					ConsultationGLFormProxy.Instance.Show(param);
				}
			}
		}

	    /// <summary>
	    /// Permet d'initialiser les paramètres nécessaires à l'ouverture d'un GL au niveau de la commande <see cref="OuvrirGrandLivreCommand"/>.
	    /// </summary>
	    /// <param name="compteContrepartie">Indique si le compte selectionné est le compte de contrepartie.</param>
	    /// <param name="estOuvertureAutreGL">Indique si l'action est l'ouverture d'un nouveau grand livre</param>
	    protected virtual ContexteInformationGL InitContexteOuvrirGLCommand(bool compteContrepartie, bool estOuvertureAutreGL)
        {
            // The context starts with an empty account, null dates and no selected movement. These
            // defaults remain when there is no current line and no filter.
            ContexteConsultationGL contexteConsultationGL = new ContexteConsultationGL();
            contexteConsultationGL.Compte = string.Empty;
            contexteConsultationGL.DateDebutConsultation = null;
            contexteConsultationGL.DateFinConsultation = null;
            contexteConsultationGL.IdMouvementSelectionne = null;
            // Records whether a separate ledger is being opened, as received from the calling
            // command.
            contexteConsultationGL.EstOuvertureAutreGL = estOuvertureAutreGL; 
            // Without a current line, neither the account nor IdMouvementSelectionne is set.
            if (ListeLigneConsultation.CurrentItem != null)
            {
                // When compteContrepartie is true but the line has no counterpart code, Compte
                // stays empty, yet IdMouvementSelectionne is still set below. For example, a line
                // on account 401 with an empty counterpart code gives an empty account and that
                // line's Id.
                if (!compteContrepartie)
                {
                    contexteConsultationGL.Compte = ListeLigneConsultation.CurrentItem.Compte;
                }
                else if (!string.IsNullOrEmpty(ListeLigneConsultation.CurrentItem.CptContrepartieCode))
                {
                    contexteConsultationGL.Compte = ListeLigneConsultation.CurrentItem.CptContrepartieCode;
                }
                // The current line's Id is recorded whichever account was chosen, so the ledger
                // receives the selected movement in both cases.
                contexteConsultationGL.IdMouvementSelectionne = ListeLigneConsultation.CurrentItem.Id;
            }
		    // The filter instance may be null, which is why each use below is guarded.
		    var filter = CreerInstanceFiltrePourChargement();
            if (estOuvertureAutreGL && filter != null)
            {
                // For an other-ledger opening, the filter's ledger account is emptied before the
                // filter is read. Only its dates and period id are then copied into the context.
                filter.FiltresGrandLivre.Compte = string.Empty;
            }
			if (filter != null)
            {
				// The consultation period comes from the loading filter, not from the current
				// line: DateDebut, DateFin and PeriodeSituationId are copied as they are.
				contexteConsultationGL.DateDebutConsultation = filter.DateDebut;
				contexteConsultationGL.DateFinConsultation = filter.DateFin;
                contexteConsultationGL.PeriodeSituationId = filter.PeriodeSituationId; 
            }
		    
            //I32111 - Passage du contexte par un object générique afin que les classes dérivés ne 
            // redévéloppe pas l'ouverture des GLs.
            return new ContexteInformationGL(contexteConsultationGL);
	    }

        /// <summary>
        /// Permet d'initialiser les paramètres nécessaires à l'ouverture d'un GL analytique au niveau des commandes <see cref="OuvrirGLAnalytiqueCommand"/> et <see cref="OuvrirAutreGLAnalytiqueCommand"/>.
        /// </summary>
        /// <param name="compteContrepartie">Indique si le compte selectionné est le compte de contrepartie.</param>
        /// <param name="estOuvertureAutreGL">Indique si l'action est l'ouverture d'un nouveau grand livre</param>
        protected virtual ContexteInformationGL InitContexteOuvrirGLAnalytiqueCommand(bool compteContrepartie, bool estOuvertureAutreGL)
        {
            // By default the analytic ledger receives exactly the general-ledger context. Derived
            // modules can override either builder on its own.
            return InitContexteOuvrirGLCommand(compteContrepartie, estOuvertureAutreGL);

	    }

        #endregion Action "OuvrirGrandLivreCommand" execute

        #region Action "OuvrirGLCptContrepartieCommand" execute
        /// <summary>
        /// Commande permettant d'ouvrir le grand livre sur le compte de contrepartie de l'écriture selectionnée.
        /// </summary>
        [DependOnAttribute("ExisteAuMoinsUneLigne")]
        public ViewCommand OuvrirGLCptContrepartieCommand
        {
            // Opens the general ledger on the counterpart account of the current line rather than
            // on its own account.
            get	{return GetValue<ViewCommand>(OuvrirGLCptContrepartieCommandProperty);}
        }

        private static void OuvrirGLCptContrepartieCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Enabled for a non-empty list outside an external application. Execute then also
            // requires a current line with a counterpart code, so an enabled command can still do
            // nothing.
            e.CanExecute = !e.EntityView.ListeLigneConsultation.IsEmpty && e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true;
        }
        private static void OuvrirGLCptContrepartieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // The save step comes last in the AND chain, so nothing is saved when the right, the
            // current line or the counterpart code is missing.
            if (e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne != true && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre)
                && e.EntityView.ListeLigneConsultation.CurrentItem != null && !EnumerableHelper.IsNullOrEmpty(e.EntityView.ListeLigneConsultation.CurrentItem.CptContrepartieCode)
                && e.EntityView.SauvegardeSiModification())
            {
                // Passing true for compteContrepartie makes the builder use CptContrepartieCode.
                // That code was checked non-empty above, so the context account is never left
                // empty here.
                ContexteInformationGL param = e.EntityView.InitContexteOuvrirGLCommand(true, false);
                if (param == null)
                {
                    // Like the other-ledger command, this handler creates a new proxy instead of
                    // using the shared Instance.
                    new ConsultationGLFormProxy().Show();
                }
                else
                {
                    new ConsultationGLFormProxy().Show(param);
                }
            }
        }
        #endregion Action "OuvrirGLCptContrepartieCommand" execute

        #region AfficherPeriodePrecedenteCommand

        /// <summary>
        /// Commande permettant d'afficher la période précédente de la consutation.
        /// </summary>
        [DependOnAttribute("DateDebutConsultation")]
        public ViewCommand AfficherPeriodePrecedenteCommand
        {
            // Tied to DateDebutConsultation, which is the date its CanExecute passes to
            // ExistePeriodePrecedente.
            get { return GetValue<ViewCommand>(AfficherPeriodePrecedenteCommandProperty); }
        }

        private static void AfficherPeriodePrecedenteCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // The command is available only when ExistePeriodePrecedente reports a period before
            // the current consultation start date.
            e.CanExecute = e.EntityView.ExistePeriodePrecedente(e.EntityView.DateDebutConsultation);
        }

        private static void AfficherPeriodePrecedenteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Adds the previous period through AjouterPeriode with PeriodePrecedente as the
            // loading type.
            e.EntityView.AjouterPeriode(TypeChargementConsultationMvt.PeriodePrecedente, false);
        }
        #endregion AfficherPeriodePrecedenteCommand

        #region AfficherPeriodeSuivanteCommand

        /// <summary>
        /// Commande permettant d'afficher la période suivante de consultation.
        /// </summary>
        [DependOnAttribute("DateFinConsultation")]
        public ViewCommand AfficherPeriodeSuivanteCommand
        {
            // Tied to DateFinConsultation, as the previous-period command is tied to the start
            // date.
            get { return GetValue<ViewCommand>(AfficherPeriodeSuivanteCommandProperty); }
        }
        #endregion AfficherPeriodeSuivanteCommand
    }
}

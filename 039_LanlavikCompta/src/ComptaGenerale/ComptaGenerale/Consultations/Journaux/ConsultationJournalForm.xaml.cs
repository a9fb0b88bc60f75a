using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIControls;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Controls;
using System.Globalization;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
	/// <summary>
	/// Informations disponibles pour le commentaire du journal.
	/// </summary>
	public class ContexteConsultationJnl
	{
		/// <summary>
		/// Journal courant pour le commentaire.
		/// </summary>
		public string Journal {get; set;}
	
		/// <summary>
		/// Premier jour du mois courant dans le grille.
		/// </summary>
		public Nullable<DateTime> DateDtConsultation {get; set;}
	
		/// <summary>
		/// Dernier jour du mois courant dans le grille.
		/// </summary>
		public Nullable<DateTime> DateFinConsultation {get; set;}
	
		/// <summary>
		/// Id de la période du commentaire courant.
		/// </summary>
		public Nullable<Guid> PeriodeSituationId {get; set;}
	}
		
	/// <summary>
	/// Classe permettant de passer le journal, le mois en cours (date première et dernière de la grille) et la période pour les données de saisie.
	/// </summary>
	public class ContexteInformationJnl : ContexteInformationBase<ContexteConsultationJnl>
	{
		/// <summary>
		/// Construit le contexte à partir des informations passées en paramètre.
		/// </summary>
		public ContexteInformationJnl(ContexteConsultationJnl param)
			: base(param)
		{
		}
	}

	/// <summary>
	/// Logique d'interaction pour ConsultationJournalForm.xaml
	/// </summary>
	public partial class ConsultationJournalForm : ConsultationMajeureFormBase
	{
		private void InitializeModule()
		{
			// The module has to exist before RenseignerForm and before the constructor subscribes
			// to any Module event, so InitializeModule must stay right after InitializeComponent.
			InternalModule = UIModuleFactory.CreateModule<ConsultationJournalModule>();
			Module.RenseignerForm(this);
		}
		
		/// <summary>
		/// Accesseur typé sur le module de la vue
		/// </summary>
		public ConsultationJournalModule Module
		{
			// The cast throws if InternalModule was replaced by something other than a
			// ConsultationJournalModule.
			get { return (ConsultationJournalModule)InternalModule; }
			set { InternalModule = value; }
		}
		
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public ConsultationJournalForm()
		{
			InitializeComponent();
			InitializeModule();
			
			Module.OnDemandeDonnerFocusConteneurLignesConsultationsEvent += Module_OnDemandeDonnerFocusConteneurLignesConsultationsEvent;
            // The navigator moves through the rows of the movement grid, so this link must point
            // at the same grid that printing and select-all use.
            xNavigatorGrid.LinkedDataGrid = xMvtGrilleUC.xGrilleMouvements;

			#region Events de la vue

			xNavJournaux.InitialiserFiltres += xNavJournaux_InitialiserFiltres;
			xNavJournaux.VerifierBusinessResult +=xNavJournaux_VerifierBusinessResult;
			xNavJournaux.ChangementJournal += xNavJournaux_ChangementJournal;
			
			Loaded += ConsultationJournalForm_Loaded;
			
			//Sur appuie sur entrée dans le filtre principal
			this.EntreeSurFiltrePrincipal += ConsultationJournalForm_EntreeSurFiltrePrincipal;
			
			//Avant la navigation du navigator de journaux
			xNavJournaux.PreviewNavigation += xNavJournaux_PreviewNavigation;

			//Demande d'afficher la visionneuse avec un mouvement reçu
			xMvtGrilleUC.OnDemandeAfficherVisionneuseEcritureRecusEvent += xMvtGrilleUC_OnDemandeAfficherVisionneuseEcritureRecusEvent;
			
			//Demande de donner le focus sur le bouton d'application de filtre
			Module.DonnerFocusSurBtAppliquerFiltre += Module_DonnerFocusSurBtAppliquerFiltre;
			
			//Quand les processus sont fini et que l'on veux rendre le contrôle à l'utilisateur
			Activated += ConsultationJournalForm_Activated;
			// Lorsqu'une erreur bloquante est remontée, demande de redonner le focus à la bonne cellule, pas forcément la dernière cellule sélectionnée par l'utilisateur.
			Module.MettreFocusCelluleEnModification = MettreFocusCelluleEnModification;
			
			//Fermeture de l'écran
			Closed += ConsultationJournalForm_Closed;
			//Demande d'afficher la visionneuse des documents GED
			xMvtGrilleUC.OnDemandeAfficherVisionneuseDocumentGEDEvent += GrilleMouvementControl_OnDemandeAfficherVisionneuseDocumentGEDEvent;
			#endregion

			Module.ImprimerEvent += Module_ImprimerEvent;

			Module.OnSelectionnerToutesLesLignes += Module_OnSelectionnerToutesLesLignes;
			
			// The help address depends on the application mode, so it is set in code once the
			// toolbar exists instead of in XAML.
			x_ToolBarButtonActionAideEnLigne_1.Url = ObtenirAideSelonLicence();
		}

		private void Module_OnSelectionnerToutesLesLignes(object sender, EventArgs e)
		{
			xMvtGrilleUC.xGrilleMouvements.SelectAll();
		}

		/// <summary>
		/// The module prints through this event and receives the movement grid in e.DataGrid; the
		/// handler must set it.
		/// </summary>
		private void Module_ImprimerEvent(object sender, ImprimerGridEventArgs e)
		{
			//recupere la grille
			e.DataGrid = xMvtGrilleUC.xGrilleMouvements;
		}

		private void GrilleMouvementControl_OnDemandeAfficherVisionneuseDocumentGEDEvent(object sender, EventArgs e)
		{
			Module.ConsulterDetacherListeDocumentEcriture();
		}

		/// <summary>
		/// Notifications are removed for this object when the screen closes, so none reach a closed
		/// screen.
		/// </summary>
		private void ConsultationJournalForm_Closed(object sender, EventArgs e)
		{
			// On retire toutes les notifications pour l'objet courant lors de la fermeture de l'écran
			Module.NotificationManager.RetirerNotification();
		}

		private void xMvtGrilleUC_OnDemandeAfficherVisionneuseEcritureRecusEvent(object sender, EventArgs e)
		{
			Module.AfficherVisionneuseEcriture();
		}

		/// <summary>
		/// Donne le focus sur le bouton d'application des filtres
		/// </summary>
		private void Module_DonnerFocusSurBtAppliquerFiltre(object sender, EventArgs e)
		{
			xFiltrePrincipal.xBtnAppliquer.Focus();
		}

		/// <summary>
		/// Lorsque la form est activé / rendu à l'utilisateur,
		/// on affiche tout les messages ayant été reçu 
		/// lors de l'execution de Demon dans un endroit bloquant 
		/// </summary>
		private void ConsultationJournalForm_Activated(object sender, EventArgs e)
		{
			// Messages received while the screen was blocked are only handled once the window is
			// active again.
			Module.TraiterMessagesRecus();
		}

		private void xNavJournaux_PreviewNavigation(object sender, ExecutedEventArgs e)
		{
			// Pending edits are saved before the filters are validated; if the save fails,
			// validation is skipped and e.Success stays false, which cancels the journal
			// navigation.
			e.Success = Module.SauvegardeSiModification();
			
			if (e.Success)
			{
				// A successful save is not enough to navigate: invalid filters for the current UI
				// culture also block the move to another journal.
				e.Success = Module.Filtres.Validate(CultureInfo.CurrentUICulture);
			}
		}

		private void xNavJournaux_ChangementJournal(object sender, EventArgs e)
		{
			// A lookup key that is not a Guid, or no selection at all, gives Guid.Empty here
			// rather than an exception; the refresh below still runs with that id.
			Module.JournalId = (xNavJournaux.xNavigationGenerique.xNavigationLookup.SelectedKey as Nullable<Guid>).GetValueOrDefault();
			Module.ActualiserConsultationCommand.Execute(null);
		}

		private void ConsultationJournalForm_Loaded(object sender, RoutedEventArgs e)
		{
			// Focus starts on the journal lookup so the user can choose a journal straight away.
			UIFocusManager.SetFocus(xNavJournaux.xNavigationGenerique.xNavigationLookup);
		}

		/// <summary>
		/// Vérifie le résultat métier remonté par le navigateur de journaux.
		/// </summary>
		private void xNavJournaux_VerifierBusinessResult(object sender, VerifierBusinessResultEventArgs e)
		{
			Module.CheckBusinessResult(e.businessResult);
		}

		/// <summary>
		/// Filtre initialisé pour le Lookup et le Navigator.
		/// </summary>
		private void xNavJournaux_InitialiserFiltres(object sender, InitialiserFiltresJnxEventArgs e)
		{
			// With null arguments the lookup filter is left unchanged.
			if (e != null)
				Module.ObtenirFiltreLookupNavigationJournaux(e.JnlQueryFilter);
		}
		
		/// <summary>
		/// Sur appuie sur entrée dans le filtre principal
		/// </summary>
		private void ConsultationJournalForm_EntreeSurFiltrePrincipal(object sender, EventArgs e)
		{
			// Pressing Enter in the main filter refreshes the same way as changing journal.
			Module.ActualiserConsultationCommand.Execute(null);
		}

		/// <summary>
		/// Donne le focus aux les lignes de la consultation.
		/// </summary>
		private void Module_OnDemandeDonnerFocusConteneurLignesConsultationsEvent(object sender, EventArgs e)
		{
			UIFocusManager.SetFocus(xMvtGrilleUC.xGrilleMouvements);
		}

		/// <summary>
		/// Mettre focus sur la cellule du grid en mode edition
		/// </summary>
		public void MettreFocusCelluleEnModification()
		{
			// Takes the module's current movement line instead of the grid's last selected cell,
			// so a blocking error returns focus to the line in fault.
			Lanlavik.Windows.Controls.ExtendedDataGridHelper.MettreFocusCelluleEnModification(this.Module.CurrentItem.ListeMvt.CurrentItem, this.xMvtGrilleUC.xGrilleMouvements);
		}

		/// <summary>
		/// Renvoi l'aide correspond à la licence (salariale ou comptable)
		/// </summary>
		private static string ObtenirAideSelonLicence()
		{
			string url = "";
			// Only the Salarie mode uses "Consultation_Url"; every other mode falls back to
			// "Consultation_Url_Indiv".
			if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
			{
				//version Salarial
				url = AideEnLigneRules.ConstruireAdresseVersionnee("Consultation_Url");
			}
			else
			{
				//version Comptable
				url = AideEnLigneRules.ConstruireAdresseVersionnee("Consultation_Url_Indiv");
			}
			return url; 
		}
	}
}

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using ExtendedDataGridHelper = Lanlavik.Windows.Controls.ExtendedDataGridHelper;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
	/// <summary>
	/// Contexte d'information utiles à la consultation des recherches d'écritures
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class ContexteConsultationRechEcri
	{
		/// <summary>
		/// Date de début de la consultation
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public DateTime DateDebutConsultation { get; set; }
		/// <summary>
		/// Date de fin de la consultation
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public DateTime DateFinConsultation { get; set; }
		/// <summary>
		/// Liste des émetteurs d'écritures
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public List<ProvenanceEcriture> ListeEmetteur { get; set; }
		/// <summary>
		/// Liste des types d'écritures
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public List<ClasseEcriture> ListeTypeEcriture { get; set; }
		/// <summary>
		/// Clause pour savoir si l'on applique directement le filtre ouverture
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public bool EstAppliquerAOuverture { get; set; }
		/// <summary>
		/// ID de la période de situation par défaut lors d'une consultation immédiate
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public Guid? PeriodeSituationId { get; set; }
		/// <summary>
		/// Montant des écritures qu'il faut afficher par défaut lors de la consultation
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public decimal? Montant { get; set; }
	}

	/// <summary>
	/// Contexte information pour la recherche d'écriture
	/// </summary>
	public class ContexteInformationRechEcri : ContexteInformationBase<ContexteConsultationRechEcri>
	{
		public ContexteInformationRechEcri(ContexteConsultationRechEcri param)
			: base(param)
		{
		}
	}

	/// <summary>
	/// Logique d'interaction pour ConsultationRechEcriForm.xaml
	/// </summary>
	public partial class ConsultationRechEcriForm
	{
		#region Module

		/// <summary>
		/// Création du module associé à la fenêtre
		/// </summary>
		private void InitializeModule()
		{
			// The module must exist before anything below calls Module, because the getter casts
			// InternalModule directly.
			InternalModule = UIModuleFactory.CreateModule<ConsultationRechEcriModule>();
			// Hands this form to the module so the module can reach the form's controls.
			Module.RenseignerForm(this);
		}

		/// <summary>
		/// Module associé à la fenêtre
		/// </summary>
		public ConsultationRechEcriModule Module
		{
			// Throws InvalidCastException if InternalModule was set to another module type.
			get { return (ConsultationRechEcriModule)InternalModule; }
			set { InternalModule = value; }
		}

		#endregion

		#region Contructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public ConsultationRechEcriForm()
		{
			// Runs before the handlers below are attached, because xNavigatorGrid, xMvtGrilleUC
			// and xToolBarButtonActionAideEnLigne are only created by InitializeComponent.
			InitializeComponent();
			InitializeModule();
			Module.OnDemandeDonnerFocusConteneurLignesConsultationsEvent += Module_OnDemandeDonnerFocusConteneurLignesConsultationsEvent;
			// The navigator drives the movements grid, so moving through records in the navigator
			// moves the grid's current row.
			xNavigatorGrid.LinkedDataGrid = xMvtGrilleUC.xGrilleMouvements;
			EntreeSurFiltrePrincipal += ConsultationRechEcriForm_EntreeSurFiltrePrincipal;
			Activated += ConsultationRechEcriForm_Activated;
			Closed += ConsultationRechEcriForm_Closed;
			// A delegate rather than an event, so the module can ask the view to put focus on the
			// edited cell without holding a reference to the grid.
			Module.MettreFocusCelluleEnModification = MettreFocusCelluleEnModification;
			Module.DonnerFocusSurBtAppliquerFiltre += Module_DonnerFocusSurBtAppliquerFiltre;
			xMvtGrilleUC.OnDemandeAfficherVisionneuseEcritureRecusEvent += xMvtGrilleUC_OnDemandeAfficherVisionneuseEcritureRecusEvent;
			xMvtGrilleUC.OnDemandeAfficherVisionneuseDocumentGEDEvent += GrilleMouvementControl_OnDemandeAfficherVisionneuseDocumentGEDEvent;
			Module.ImprimerEvent += Module_ImprimerEvent;
			Module.OnSelectionnerToutesLesLignes += Module_OnSelectionnerToutesLesLignes;
			// The help address is fixed once per form, from the licence mode in force when the
			// form is constructed.
			xToolBarButtonActionAideEnLigne.Url = ObtenirAideSelonLicence();
		}

		/// <summary>
		/// Evenement levé lors de la note CTRL+A
		/// </summary>
		private void Module_OnSelectionnerToutesLesLignes(object sender, EventArgs e)
		{
			xMvtGrilleUC.xGrilleMouvements.SelectAll();
		}

		/// <summary>
		/// Evenement levé lors de la demande d'impression (ctrl+P)
		/// </summary>
		void Module_ImprimerEvent(object sender, ImprimerGridEventArgs e)
		{
			// The module prints whichever grid is handed back here, so the view supplies its own
			// movements grid.
			e.DataGrid = xMvtGrilleUC.xGrilleMouvements;
		}

		/// <summary>
		/// Evenement leve lors de la demande de vision des ged d'écriture
		/// </summary>
		private void GrilleMouvementControl_OnDemandeAfficherVisionneuseDocumentGEDEvent(object sender, EventArgs e)
		{
			Module.ConsulterDetacherListeDocumentEcriture();
		}

		/// <summary>
		/// Evenement leve lors de la demande de vision des écritures recus
		/// </summary>
		private void xMvtGrilleUC_OnDemandeAfficherVisionneuseEcritureRecusEvent(object sender, EventArgs e)
		{
			Module.AfficherVisionneuseEcriture();
		}

		/// <summary>
		/// Evenement sur le module indiqué donner le focus sur le bouton appliquer filtre de l'onglet actif
		/// </summary>
		private void Module_DonnerFocusSurBtAppliquerFiltre(object sender, EventArgs e)
		{
            // Focus goes to the apply button of whichever filter tab is selected; if none of the
            // three tabs is selected, nothing gets focus.
            if (xFiltresUserControl.xTIGeneral.IsSelected)
			{
				xFiltresUserControl.xBtnAppliquer1.Focus();
			}
            else if (xFiltresUserControl.xTILibelleDivers.IsSelected)
			{
				xFiltresUserControl.xBtnAppliquer2.Focus();
			}
            else if (xFiltresUserControl.xTICaracteristiqueEcriture.IsSelected)
			{
				xFiltresUserControl.xBtnAppliquer3.Focus();
			}

		}

		/// <summary>
		/// Evenement sur activation de la fenêtre, traiter les messages reçus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ConsultationRechEcriForm_Activated(object sender, EventArgs e)
		{
			// Messages received while the window was inactive are handled every time it is
			// activated again.
			Module.TraiterMessagesRecus();
		}

		/// <summary>
		/// Evenement sur fermeture de la fenêtre, retirer la notification associée
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ConsultationRechEcriForm_Closed(object sender, EventArgs e)
		{
			// Removes this form's notification on close, so none stays behind for a window that no
			// longer exists.
			Module.NotificationManager.RetirerNotification();
		}

		/// <summary>
		/// Evement sur la gestino des actions touche entré
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ConsultationRechEcriForm_EntreeSurFiltrePrincipal(object sender, EventArgs e)
		{
			// Enter on the main filter refreshes the consultation; Execute gets no parameter.
			Module.ActualiserConsultationCommand.Execute(null);
		}
		#endregion
		/// <summary>
		/// Affichage de la fenêtre de Interop Fac
		/// </summary>
		/// <param name="dateDebut"></param>
		/// <param name="dateFin"></param>
		public void ShowRechEcriInteropFacRel(DateTime dateDebut, DateTime dateFin)
		{
			ContexteConsultationRechEcri contexteRechEcri = new ContexteConsultationRechEcri() { DateDebutConsultation = dateDebut, DateFinConsultation = dateFin };
			// The context object is wrapped before its lists are filled, so the lists set below
			// are still part of param.
			ContexteInformationRechEcri param = new ContexteInformationRechEcri(contexteRechEcri);
			contexteRechEcri.ListeEmetteur = new List<ProvenanceEcriture>();
			contexteRechEcri.ListeEmetteur.Add(ProvenanceEcriture.InteropModuleFac);
			contexteRechEcri.ListeTypeEcriture = new List<ClasseEcriture>();
			contexteRechEcri.ListeTypeEcriture.Add(ClasseEcriture.Normale);
			contexteRechEcri.ListeTypeEcriture.Add(ClasseEcriture.Hors_Bilan);
			// With this flag the filter is applied as soon as the window opens, so the Fac interop
			// entries for the period show without any user action.
			contexteRechEcri.EstAppliquerAOuverture = true;
			Show(param);
		}

		#region Gestion du focus

		/// <summary>
		/// Donner le focus sur le conteneur de liste des écritures
		/// </summary>
		void Module_OnDemandeDonnerFocusConteneurLignesConsultationsEvent(object sender, EventArgs e)
		{
			UIFocusManager.SetFocus(xMvtGrilleUC.xGrilleMouvements);
		}

		/// <summary>
		/// Met le focus sur la cellule sélectionnée.
		/// </summary>
		public void MettreFocusCelluleEnModification()
		{
			// Uses the current item of the module's movement list, so Module.CurrentItem and its
			// ListeMvt must be set before this is called.
			ExtendedDataGridHelper.MettreFocusCelluleEnModification(Module.CurrentItem.ListeMvt.CurrentItem, xMvtGrilleUC.xGrilleMouvements);
		}

		#endregion

		#region Gestion Aide
		/// <summary>
		/// Obtenir l'aide selon le type de licence
		/// </summary>
		/// <returns></returns>
		private static string ObtenirAideSelonLicence()
		{
			string adresseAide = "";

			// Portfolio mode gets the "Consultation_Url" help key; every other mode gets
			// "Consultation_Url_Indiv".
			if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire)
			{
				adresseAide = AideEnLigneRules.ConstruireAdresseVersionnee("Consultation_Url");
			}
			else
			{
				adresseAide = AideEnLigneRules.ConstruireAdresseVersionnee("Consultation_Url_Indiv");
			}

			return adresseAide;
		}
		#endregion
	}
}

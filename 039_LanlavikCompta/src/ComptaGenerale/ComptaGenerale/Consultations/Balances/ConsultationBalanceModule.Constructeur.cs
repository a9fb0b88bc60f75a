/*
 * Builds a balance-consultation module by subscribing its handlers, in the constructor, to events
 * of the view-property descriptors and of its collaborators. These events are on the filter
 * criteria, the percentage and value bounds, the account grid, the comments list, the selected
 * tab, the working period, and the manager's load, refresh and save. The handlers are defined
 * elsewhere in the partial class, so every rule of this module runs through them. The constructor
 * also creates the cycle/class navigation control. The fields declared here are read or changed
 * only by those handlers, not by this constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Exceptions;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Reporting;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalance.ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>, IContexteInitialiseur<ContexteInformationBal>, Periodes.PeriodesTravail.ISelectionPeriodeTravail, Transverses.Vues.IVueModule, LibrairiesTechniques.Notifications.INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
	{
		/// <summary>
		/// Starts true, and the constructor does not change it.
		/// </summary>
		private bool _estActifEnvoiMessageDossierControle = true;
		/// <summary>
		/// Starts true, so sort descriptions on the sub-total start out ignored until a handler
		/// clears this flag.
		/// </summary>
		private bool _ignorerSortDescriptionSousTotal = true;
		/// <summary>
		/// Each State is identified by the string it is built with; the readonly field keeps the
		/// same State object for the module's lifetime.
		/// </summary>
		private readonly State _desactiverMsgSousTotalIncompatible = new State("MSGSOUSTOTALINCOMPATIBLE");
		/// <summary>
		/// Readonly fixes only the list reference; its content of column format states can still be
		/// added to or cleared.
		/// </summary>
		private readonly List<Lanlavik.Data.FormatState.ExtendedDataGridColumnFormatState> _listeColonneTri = new List<Lanlavik.Data.FormatState.ExtendedDataGridColumnFormatState>();
		/// <summary>
		/// A second named State, kept separate from the sub-total message state above.
		/// </summary>
		private readonly State _etatInitialiserContexteFormatState = new State("EtatInitialiserContexteFormatState");

		#region Constructeur

		/// <summary>
		/// The constructor only subscribes handlers and builds one control, so no criteria are
		/// evaluated until an event fires.
		/// </summary>
		public ConsultationBalanceModule()
		{
			// Written with an explicit EventHandler delegate; the other subscriptions use the
			// shorter method-group form, which behaves the same.
			Manager.AfterLoadFormatState += new EventHandler(Manager_AfterLoadFormatState);

			// Lie les events des UIProperty depuis le designer dans un fichier, pour éviter de polluer le designer :
			// vu que ce sont des events statiques, ceux ci seront propagés à toutes les instances de la classe
			// Dans la doc, il est recommandé de faire la liaison depuis le constructeur statique des CreationView,
			// mais ici ça aurait beaucoup moins d'intéret, vu qu'il y'a très peu de vues

			#region Détecter le changement de valeur de certaine UIProperty pour pouvoir recalculer chaque status focus des contrôles de saisie

			CriteresConsultationBalanceUIView.ModeFiscalGestionProperty.Changed += ModeFiscalGestionProperty_Changed;
			// Each of these five criteria also gets a Changing handler below, so the same property
			// is handled both before and after its value changes.
			CriteresConsultationBalanceUIView.TypeMouvementeProperty.Changed += TypeMouvementeProperty_Changed;
			CriteresConsultationBalanceUIView.EtatCompteVisaProperty.Changed += EtatCompteVisaProperty_Changed;
			CriteresConsultationBalanceUIView.TypeSoldeProperty.Changed += TypeSoldeProperty_Changed;
			CriteresConsultationBalanceUIView.TypeCptSoldesProperty.Changed += TypeCptSoldesProperty_Changed;

			#endregion

			#region Gérer la validation des critères

			CriteresConsultationBalanceUIView.ModeFiscalGestionProperty.Changing += ModeFiscalGestionProperty_Changing;
			CriteresConsultationBalanceUIView.TypeMouvementeProperty.Changing += TypeMouvementeProperty_Changing;
			CriteresConsultationBalanceUIView.EtatCompteVisaProperty.Changing += EtatCompteVisaProperty_Changing;
			CriteresConsultationBalanceUIView.TypeSoldeProperty.Changing += TypeSoldeProperty_Changing;
			CriteresConsultationBalanceUIView.TypeCptSoldesProperty.Changing += TypeCptSoldesProperty_Changing;
			// The account range bounds have no Changed handler in the block above; theirs are
			// further down, shared as string filters.
			CriteresConsultationBalanceUIView.CptDebutProperty.Changing += CptDebutProperty_Changing;
			CriteresConsultationBalanceUIView.CptFinProperty.Changing += CptFinProperty_Changing;

			#endregion

			#region Gérer tout changement sur les critères, pour appliquer le filtre correspondant

			// Both date bounds share one handler, just as the string, decimal and percentage
			// bounds below each share one handler per value type.
			CriteresConsultationBalanceUIView.DtConsultationDebutProperty.Changed += CritereFiltreDateProperty_Changed;
			CriteresConsultationBalanceUIView.DtConsultationFinProperty.Changed += CritereFiltreDateProperty_Changed;
			// The working-period modification counter has its own handler rather than the shared
			// date handler.
			CriteresConsultationBalanceUIView.NbModifPeriodeTravailProperty.Changed += NbModifPeriodeTravailProperty_Changed;
			CriteresConsultationBalanceUIView.CptDebutProperty.Changed += CritereFiltreStringProperty_Changed;
			CriteresConsultationBalanceUIView.CptFinProperty.Changed += CritereFiltreStringProperty_Changed;
			CriteresConsultationBalanceUIView.ModeFiltreCptAuxDetailleProperty.Changed += ModeFiltreCptAuxDetailleProperty_Changed;
			CriteresConsultationBalanceUIView.EstANExclusProperty.Changed += EstANExclusProperty_Changed;
			// Six decimal criteria (balance, cumulative and difference bounds) all go to a single
			// handler.
			CriteresConsultationBalanceUIView.SoldeDebutProperty.Changed += CritereFiltreDecimalProperty_Changed;
			CriteresConsultationBalanceUIView.SoldeFinProperty.Changed += CritereFiltreDecimalProperty_Changed;
			CriteresConsultationBalanceUIView.CumulDebutProperty.Changed += CritereFiltreDecimalProperty_Changed;
			CriteresConsultationBalanceUIView.CumulFinProperty.Changed += CritereFiltreDecimalProperty_Changed;
			CriteresConsultationBalanceUIView.EstInclusSousTotauxProperty.Changed += EstInclusSousTotauxProperty_Changed;
			CriteresConsultationBalanceUIView.EcartDebutProperty.Changed += CritereFiltreDecimalProperty_Changed;
			CriteresConsultationBalanceUIView.EcartFinProperty.Changed += CritereFiltreDecimalProperty_Changed;
			// These bounds belong to PPMoins1UIView, not to the criteria view, and use a handler
			// distinct from the criteria decimal one.
			PPMoins1UIView.PourcentageDebutProperty.Changed += CritereFiltrePPMoins1DecimalProperty_Changed;
			PPMoins1UIView.PourcentageFinProperty.Changed += CritereFiltrePPMoins1DecimalProperty_Changed;
			PPMoins1UIView.ValeurDebutProperty.Changed += CritereFiltrePPMoins1DecimalProperty_Changed;
			PPMoins1UIView.ValeurFinProperty.Changed += CritereFiltrePPMoins1DecimalProperty_Changed;
			// The only criterion in this filter group with both a Changing and a Changed handler.
			CriteresConsultationBalanceUIView.CodeIntervCyclesOuClassesBalanceProperty.Changing += CodeIntervCyclesOuClassesBalanceProperty_Changing;
			CriteresConsultationBalanceUIView.CodeIntervCyclesOuClassesBalanceProperty.Changed += CodeIntervCyclesOuClassesBalanceProperty_Changed;

			#endregion

			#region Gérer le changement d'éléments dans la liste multiple des commentaires

			// The comments criterion is a multi-valued list, so it is watched through item events
			// instead of a single value change.
			CriteresConsultationBalanceUIView.CriteresCommentaireProperty.ItemsChanging += CriteresCommentaireProperty_ItemsChanging;
			CriteresConsultationBalanceUIView.CriteresCommentaireProperty.ItemsChanged += CriteresCommentaireProperty_ItemsChanged;
			CriteresConsultationBalanceUIView.TypeBalanceProperty.Changed += TypeBalanceProperty_Changed;
			CriteresConsultationBalanceUIView.TypeBalanceProperty.Changing += TypeBalanceProperty_Changing;

			#endregion

			#region Detecter le changement de l'id de période pour effacer les actions de la périodes Travail

			// IdPeriodePProperty is referenced without a type prefix, unlike the criteria
			// properties.
			IdPeriodePProperty.Changed += IdPeriodePProperty_Changed;

			#endregion

			#region Filtrage des comptes

			// The account grid and the comment list each get their own preview-filter handler.
			ConsultationBalanceUIView.ComptesProperty.PreviewFilter += ComptesProperty_PreviewFilter;
			CommentairesCompteUIView.ListeCommentaireProperty.PreviewFilter += ListeCommentaireProperty_PreviewFilter;

			#endregion
			///récupération du collecteur de control pour la balance en deux mode
			ConsultationBalanceUIView.ComptesProperty.Created += ComptesProperty_Created;

			// Both the preview and the final current-row change are handled, so the selection
			// change is seen before and after it happens.
			ConsultationBalanceUIView.ComptesProperty.CurrentItemChange += ComptesProperty_CurrentItemChange;
			ConsultationBalanceUIView.ComptesProperty.PreviewCurrentItemChange += ComptesProperty_PreviewCurrentItemChange;
			// Sort changes on the account grid are handled here; the sub-total sort flag above is
			// part of that handling.
			ConsultationBalanceUIView.ComptesProperty.SortDescriptionsChanged += ComptesProperty_SortDescriptionsChanged;

			#region default values

			// Subscribes to a single shared view instance rather than to a property descriptor.
			CompteCommentairePeriodeView.CompteCommentairePeriodeViewInstance.SetDefaultValues += CompteCommentairePeriodeViewInstance_SetDefaultValues;

			#endregion

			// A new navigation control is created for each module instance, once all the view
			// events are wired.
			CycleClasseNavigControl = new ParametresGeneraux.Intervalles.UIControls.CycleClasseNavigControl();

			// Refresh and save are reported by the manager, the same object whose format-state
			// load event is subscribed first.
			Manager.RefreshExecuted += Manager_RefreshExecuted;
			Manager.SaveExecuted += Manager_SaveExecuted;

			// The selected tab is watched both before and after the change.
			OngletSelectionneIndexProperty.Changed += OngletSelectionneIndexProperty_Changed;
			OngletSelectionneIndexProperty.Changing += OngletSelectionneIndexProperty_Changing;

			// Ties this module, an INotificationModule, to the notification manager's request to
			// process received messages.
			NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
		}

		#endregion Constructeur
	}
}

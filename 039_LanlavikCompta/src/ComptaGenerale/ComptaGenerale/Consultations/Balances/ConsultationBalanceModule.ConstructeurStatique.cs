/*
 * Registers, once per type, the static view-property and command descriptors that
 * ConsultationBalanceModule exposes to its view: one value descriptor per total, period label,
 * flag, style or visibility, and one command descriptor per action. C# runs a static constructor
 * before any static member is read or any instance is created, so every descriptor field is
 * assigned before instance code elsewhere in the partial class can use it. Each value descriptor
 * carries a literal name and a value type. Each command descriptor carries a name, an execute
 * handler, and optionally a can-execute handler and a key gesture. Once all descriptors exist, the
 * two result descriptors are passed to Montant.ParametrerPropertyMontant.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>,
		IContexteInitialiseur<ContexteInformationBal>, ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
	{
		/// <summary>
		/// Déclaration des propriétés et commandes de la vue
		/// </summary>
		static ConsultationBalanceModule()
		{
			// _flagDroitSaisieCollaboratif and _estDroitSaisieCollaboratif are assigned here
			// without an instance, so both are static. This reset therefore happens once per type,
			// not once per module. A value that one instance sets later is seen by every other
			// instance.
			_flagDroitSaisieCollaboratif = false;
			_estDroitSaisieCollaboratif = false;

			// ConsultationBalanceModuleInstance is the only descriptor built without a name
			// string. Its type argument is the module itself rather than a value type like the
			// ViewValueProperty fields below.
			ConsultationBalanceModuleInstance = new EntityInstanceProperty<ConsultationBalanceModule>();
			// Each ViewValueProperty takes the owning module type and a value type as type
			// arguments, plus a name string. In every registration here the string equals the
			// field name minus its Property suffix. Renaming a field does not change the
			// registered name.
			BandeauInformationDisplayModeProperty = new ViewValueProperty<ConsultationBalanceModule, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");

			#region Totaux
			// Grand totals for period P are non-nullable decimals. AN gets debit, credit and
			// solde. Mvts gets only debit and credit. Cumul gets debit and credit. Solde gets
			// debit, credit and a net TotalSoldeP.
			TotalANCreditPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalANCreditP");
			TotalANDebitPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalANDebitP");
			TotalANSoldePProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalANSoldeP");
			TotalMvtsDebitPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalMvtsDebitP");
			TotalMvtsCreditPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalMvtsCreditP");
			TotalCumulDebitPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitP");
			TotalCumulCreditPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditP");
			TotalSoldeDebitPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeDebitP");
			TotalSoldeCreditPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeCreditP");
			TotalSoldePProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeP");
			// PPlus1 repeats period P's Cumul debit and credit and its Solde debit, credit and net
			// set, but has no AN or Mvts totals.
			TotalCumulDebitPPlus1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitPPlus1");
			TotalCumulCreditPPlus1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditPPlus1");
			TotalSoldeDebitPPlus1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeDebitPPlus1");
			TotalSoldeCreditPPlus1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeCreditPPlus1");
			TotalSoldePPlus1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePPlus1");
			// PMoins1 has the same five-descriptor shape as PPlus1.
			TotalCumulDebitPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitPMoins1");
			TotalCumulCreditPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditPMoins1");
			TotalSoldeDebitPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeDebitPMoins1");
			TotalSoldeCreditPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeCreditPMoins1");
			TotalSoldePMoins1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins1");
			// From PMoins2 to PMoins5, only one net solde total is registered per period, with no
			// debit or credit split.
			TotalSoldePMoins2Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins2");
			TotalSoldePMoins3Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins3");
			TotalSoldePMoins4Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins4");
			TotalSoldePMoins5Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins5");
			// Fiscal totals have cumul debit and credit for P only, and a net solde for both P and
			// PMoins1. The Gestion block that follows has the same shape.
			TotalCumulDebitFiscalPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitFiscalP");
			TotalCumulCreditFiscalPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditFiscalP");
			TotalSoldeFiscalPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeFiscalP");
			TotalSoldeFiscalPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeFiscalPMoins1");
			TotalCumulDebitGestionPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitGestionP");
			TotalCumulCreditGestionPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditGestionP");
			TotalSoldeGestionPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeGestionP");
			TotalSoldeGestionPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeGestionPMoins1");
			// The two Ecart totals exist only for P and PMoins1, the two periods that have both a
			// Fiscal and a Gestion solde.
			TotalEcartFiscalGestionPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalEcartFiscalGestionP");
			TotalEcartFiscalGestionPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalEcartFiscalGestionPMoins1");
			#endregion

			#region Totaux de la sélection
			// This region repeats every name of the Totaux region, in the same order, with a
			// Selection suffix. A total added to one region has no counterpart in the other until
			// it is registered there too.
			TotalANCreditPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalANCreditPSelection");
			TotalANDebitPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalANDebitPSelection");
			TotalANSoldePSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalANSoldePSelection");
			TotalMvtsDebitPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalMvtsDebitPSelection");
			TotalMvtsCreditPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalMvtsCreditPSelection");
			TotalCumulDebitPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitPSelection");
			TotalCumulCreditPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditPSelection");
			TotalSoldeDebitPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeDebitPSelection");
			TotalSoldeCreditPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeCreditPSelection");
			TotalSoldePSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePSelection");
			TotalCumulDebitPPlus1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitPPlus1Selection");
			TotalCumulCreditPPlus1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditPPlus1Selection");
			TotalSoldeDebitPPlus1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeDebitPPlus1Selection");
			TotalSoldeCreditPPlus1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeCreditPPlus1Selection");
			TotalSoldePPlus1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePPlus1Selection");
			TotalCumulDebitPMoins1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitPMoins1Selection");
			TotalCumulCreditPMoins1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditPMoins1Selection");
			TotalSoldeDebitPMoins1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeDebitPMoins1Selection");
			TotalSoldeCreditPMoins1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeCreditPMoins1Selection");
			TotalSoldePMoins1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins1Selection");
			TotalSoldePMoins2SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins2Selection");
			TotalSoldePMoins3SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins3Selection");
			TotalSoldePMoins4SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins4Selection");
			TotalSoldePMoins5SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldePMoins5Selection");
			// TotalQuantite1Selection and TotalQuantite2Selection have no counterpart in the
			// Totaux region, so quantity totals exist only for the selection.
			TotalQuantite1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalQuantite1Selection");
			TotalQuantite2SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalQuantite2Selection");
			TotalCumulDebitFiscalPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitFiscalPSelection");
			TotalCumulCreditFiscalPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditFiscalPSelection");
			TotalSoldeFiscalPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeFiscalPSelection");
			TotalSoldeFiscalPMoins1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeFiscalPMoins1Selection");
			TotalCumulDebitGestionPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulDebitGestionPSelection");
			TotalCumulCreditGestionPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalCumulCreditGestionPSelection");
			TotalSoldeGestionPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeGestionPSelection");
			TotalSoldeGestionPMoins1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalSoldeGestionPMoins1Selection");
			TotalEcartFiscalGestionPSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalEcartFiscalGestionPSelection");
			TotalEcartFiscalGestionPMoins1SelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("TotalEcartFiscalGestionPMoins1Selection");
			// These three variation totals are the only totals declared as decimal?, so unlike
			// every other total they can hold null. Neither they nor the Var percentage
			// descriptors further down have a non-selection counterpart.
			TotalVarPPlus1PValSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal?>("TotalVarPPlus1PValSelection");
			TotalVarPPMoins1ValSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal?>("TotalVarPPMoins1ValSelection");
			TotalVarPMoins1PMoins2ValSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal?>("TotalVarPMoins1PMoins2ValSelection");
			#endregion

			// Both document commands pass an execute handler and a can-execute handler. These
			// handlers are referenced as method groups inside a static constructor with no
			// instance available, so every handler given to a ViewCommandProperty here must be a
			// static method.
			AssocierDocumentCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("AssocierDocumentCommand", AssocierDocumentCommandProperty_Execute, AssocierDocumentCommandProperty_CanExecute);
			VisualiserDocumentCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("VisualiserDocumentCommand", VisualiserDocumentCommandProperty_Execute, VisualiserDocumentCommandProperty_CanExecute);

			#region Situations et périodes
			// Period-indexed descriptors come in sets of seven: P, PPlus1, and PMoins1 to PMoins5.
			// This holds for icons, end dates and tooltips alike.
			IconeSituationProperty = new ViewValueProperty<ConsultationBalanceModule, string>("IconeSituation");
			IconeSituationPPlus1Property = new ViewValueProperty<ConsultationBalanceModule, string>("IconeSituationPPlus1");
			IconeSituationPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, string>("IconeSituationPMoins1");
			IconeSituationPMoins2Property = new ViewValueProperty<ConsultationBalanceModule, string>("IconeSituationPMoins2");
			IconeSituationPMoins3Property = new ViewValueProperty<ConsultationBalanceModule, string>("IconeSituationPMoins3");
			IconeSituationPMoins4Property = new ViewValueProperty<ConsultationBalanceModule, string>("IconeSituationPMoins4");
			IconeSituationPMoins5Property = new ViewValueProperty<ConsultationBalanceModule, string>("IconeSituationPMoins5");
			EstMultiSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("EstMultiSelection");
			// End dates are string descriptors rather than DateTime, so whatever sets them must
			// supply text that is already formatted.
			DateFinPeriodePProperty = new ViewValueProperty<ConsultationBalanceModule, string>("DateFinPeriodeP");
			DateFinPeriodePPlus1Property = new ViewValueProperty<ConsultationBalanceModule, string>("DateFinPeriodePPlus1");
			DateFinPeriodePMoins1Property = new ViewValueProperty<ConsultationBalanceModule, string>("DateFinPeriodePMoins1");
			DateFinPeriodePMoins2Property = new ViewValueProperty<ConsultationBalanceModule, string>("DateFinPeriodePMoins2");
			DateFinPeriodePMoins3Property = new ViewValueProperty<ConsultationBalanceModule, string>("DateFinPeriodePMoins3");
			DateFinPeriodePMoins4Property = new ViewValueProperty<ConsultationBalanceModule, string>("DateFinPeriodePMoins4");
			DateFinPeriodePMoins5Property = new ViewValueProperty<ConsultationBalanceModule, string>("DateFinPeriodePMoins5");
			// The Est and Possede flags are all bool descriptors. This constructor only declares
			// them and assigns no values, so their state comes entirely from instance code.
			EstAutoriseConsultBalProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("EstAutoriseConsultBal");
			EstCriteresCommentaireDisponibleProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("EstCriteresCommentaireDisponible");
			EstPeriodeCloseProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("EstPeriodeClose");
			EstExerciceCompletProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("EstExerciceComplet");
			EstPeriodeSurPlusieursExercicesProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("EstPeriodeSurPlusieursExercices");
			EstPrestProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("EstPrest");
			EstSituationCloseProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("EstSituationClose");
			EstSupervisionProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("EstSupervision");
			// IdPeriodeP, PeriodeId and PeriodeSituationId are three separate Guid descriptors.
			// Nothing here links them, so each is set on its own.
			IdPeriodePProperty = new ViewValueProperty<ConsultationBalanceModule, Guid>("IdPeriodeP");
			PeriodeIdProperty = new ViewValueProperty<ConsultationBalanceModule, Guid>("PeriodeId");
			// Tooltip strings follow the same seven-period set as DateFinPeriode, each in its own
			// descriptor.
			InfobulleDateFinPeriodePProperty = new ViewValueProperty<ConsultationBalanceModule, string>("InfobulleDateFinPeriodeP");
			InfobulleDateFinPeriodePPlus1Property = new ViewValueProperty<ConsultationBalanceModule, string>("InfobulleDateFinPeriodePPlus1");
			InfobulleDateFinPeriodePMoins1Property = new ViewValueProperty<ConsultationBalanceModule, string>("InfobulleDateFinPeriodePMoins1");
			InfobulleDateFinPeriodePMoins2Property = new ViewValueProperty<ConsultationBalanceModule, string>("InfobulleDateFinPeriodePMoins2");
			InfobulleDateFinPeriodePMoins3Property = new ViewValueProperty<ConsultationBalanceModule, string>("InfobulleDateFinPeriodePMoins3");
			InfobulleDateFinPeriodePMoins4Property = new ViewValueProperty<ConsultationBalanceModule, string>("InfobulleDateFinPeriodePMoins4");
			InfobulleDateFinPeriodePMoins5Property = new ViewValueProperty<ConsultationBalanceModule, string>("InfobulleDateFinPeriodePMoins5");
			// Resultat has both a string label and a decimal amount, for P and PMoins1 only. The
			// decimal pair is the one that gets amount settings at the end of the constructor.
			LibelleResultatPProperty = new ViewValueProperty<ConsultationBalanceModule, string>("LibelleResultatP");
			LibelleResultatPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, string>("LibelleResultatPMoins1");
			// OngletSelectionneIndex holds an int, so the selected tab is exchanged as a position,
			// not as a named value.
			OngletSelectionneIndexProperty = new ViewValueProperty<ConsultationBalanceModule, int>("OngletSelectionneIndex");
			PeriodeSituationIdProperty = new ViewValueProperty<ConsultationBalanceModule, Guid>("PeriodeSituationId");
			PossedeDroitSupervisionProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("PossedeDroitSupervision");
			PossedeIsareviseProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("PossedeIsarevise");
			PossedeJnlGestionProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("PossedeJnlGestion");
			PossedeVisaIsareviseProperty = new ViewValueProperty<ConsultationBalanceModule, bool>("PossedeVisaIsarevise");
			ResultatPProperty = new ViewValueProperty<ConsultationBalanceModule, decimal>("ResultatP");
			ResultatPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, decimal>("ResultatPMoins1");
			TitreFenetreBalanceProperty = new ViewValueProperty<ConsultationBalanceModule, string>("TitreFenetreBalance");
			TypeFenetreBalProperty = new ViewValueProperty<ConsultationBalanceModule, TypeFenetreBal>("TypeFenetreBal");
			#endregion

			#region Variations et visibilités
			// The three FontStyle descriptors, the three VarPrcSelection descriptors and the three
			// TotalVarValSelection descriptors all cover the same three period pairs. Their names
			// mark these as PPPlus1, PPMoins1 and PMoins1PMoins2.
			VariationPPPlus1StyleProperty = new ViewValueProperty<ConsultationBalanceModule, FontStyle>("VariationPPPlus1Style");
			VariationPPMoins1StyleProperty = new ViewValueProperty<ConsultationBalanceModule, FontStyle>("VariationPPMoins1Style");
			VariationPMoins1PMoins2StyleProperty = new ViewValueProperty<ConsultationBalanceModule, FontStyle>("VariationPMoins1PMoins2Style");
			// Percentages are decimal?, like the matching value totals. A variation percentage can
			// therefore be null even though the amount totals beside it cannot.
			VarPPlus1PPrcSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal?>("VarPPlus1PPrcSelection");
			VarPPMoins1PrcSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal?>("VarPPMoins1PrcSelection");
			VarPMoins1PMoins2PrcSelectionProperty = new ViewValueProperty<ConsultationBalanceModule, decimal?>("VarPMoins1PMoins2PrcSelection");
			// Visibility descriptors hold System.Windows.Visibility values rather than bool, so
			// each one can be Visible, Hidden or Collapsed, not just on or off.
			VisibiliteOngletQuantitesProperty = new ViewValueProperty<ConsultationBalanceModule, Visibility>("VisibiliteOngletQuantites");
			VisibiliteResultatPMoins1Property = new ViewValueProperty<ConsultationBalanceModule, Visibility>("VisibiliteResultatPMoins1");
			// The four ruban visibilities (BalGene, BalFour, BalClient and BalRevision) parallel
			// the four OuvrirConsultationBal commands below. Each is a separate descriptor, so
			// setting one leaves the others unchanged.
			VisibiliteBalGeneRubanProperty = new ViewValueProperty<ConsultationBalanceModule, Visibility>("VisibiliteBalGeneRuban");
			VisibiliteBalFourRubanProperty = new ViewValueProperty<ConsultationBalanceModule, Visibility>("VisibiliteBalFourRuban");
			VisibiliteBalClientRubanProperty = new ViewValueProperty<ConsultationBalanceModule, Visibility>("VisibiliteBalClientRuban");
			VisibiliteBalRevisionRubanProperty = new ViewValueProperty<ConsultationBalanceModule, Visibility>("VisibiliteBalRevisionRuban");
			VisibiliteAssociationDocProperty = new ViewValueProperty<ConsultationBalanceModule, Visibility>("VisibiliteAssociationDoc");
			#endregion

			#region Commandes
			// Six commands in this region get only an execute handler: Actualiser,
			// AppliquerFiltreSecondaire, ToutSelectionner, the two AfficherModaleCommentaire
			// commands, and OuvrirParametragePlanComptable. The rest also get a can-execute
			// handler.
			ActualiserCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("ActualiserCommand", ActualiserCommandProperty_Execute);
			AfficherCommentairesCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("AfficherCommentairesCommand", AfficherCommentairesCommandProperty_Execute, AfficherCommentairesCommandProperty_CanExecute);
			AppliquerFiltreSecondaireCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("AppliquerFiltreSecondaireCommand", AppliquerFiltreSecondaireCommandProperty_Execute);
			OuvrirAutreGLCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("OuvrirAutreGLCommand", OuvrirAutreGLCommandProperty_Execute, OuvrirAutreGLCommandProperty_CanExecute);
			// OuvrirGL is the only command given a key gesture. ExtendedKeyGesture(Key.F9) is
			// passed as the fourth argument, after its two handlers.
			OuvrirGLCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("OuvrirGLCommand", OuvrirGLCommandProperty_Execute, OuvrirGLCommandProperty_CanExecute, new ExtendedKeyGesture(Key.F9));
			// The four OuvrirConsultationBal commands differ only in their name and their pair of
			// handlers.
			OuvrirConsultationBalCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("OuvrirConsultationBalCommand", OuvrirConsultationBalCommandProperty_Execute, OuvrirConsultationBalCommandProperty_CanExecute);
			OuvrirConsultationBalFourCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("OuvrirConsultationBalFourCommand", OuvrirConsultationBalFourCommandProperty_Execute, OuvrirConsultationBalFourCommandProperty_CanExecute);
			OuvrirConsultationBalClientCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("OuvrirConsultationBalClientCommand", OuvrirConsultationBalClientCommandProperty_Execute, OuvrirConsultationBalClientCommandProperty_CanExecute);
			OuvrirConsultationBalRevisionCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("OuvrirConsultationBalRevisionCommand", OuvrirConsultationBalRevisionCommandProperty_Execute, OuvrirConsultationBalRevisionCommandProperty_CanExecute);
			SuperviserCptCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("SuperviserCptCommand", SuperviserCptCommandProperty_Execute, SuperviserCptCommandProperty_CanExecute);
			ToutSelectionnerCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("ToutSelectionnerCommand", ToutSelectionnerCommandProperty_Execute);
			VirementCptACptCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("VirementCptACptCommand", VirementCptACptCommandProperty_Execute, VirementCptACptCommandProperty_CanExecute);
			ViserDeviserCptCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("ViserDeviserCptCommand", ViserDeviserCptCommandProperty_Execute, ViserDeviserCptCommandProperty_CanExecute);
			// AjouterCommentaire has a can-execute handler, while the two modal comment commands
			// after it have none.
			AjouterCommentaireCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("AjouterCommentaireCommand", AjouterCommentaireCommandProperty_Execute, AjouterCommentaireCommandProperty_CanExecute);
			AfficherModaleCommentairePmoins1CommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("AfficherModaleCommentairePmoins1Command", AfficherModaleCommentairePmoins1CommandProperty_Execute);
			AfficherModaleCommentairePeriodePrecCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("AfficherModaleCommentairePeriodePrecCommand", AfficherModaleCommentairePeriodePrecCommandProperty_Execute);
			OuvrirParametragePlanComptableCommandProperty = new ViewCommandProperty<ConsultationBalanceModule>("OuvrirParametragePlanComptableCommand", OuvrirParametragePlanComptableCommandProperty_Execute);
			#endregion

			// This call must stay after ResultatPProperty and ResultatPMoins1Property are
			// assigned. Before that, the fields hold their default value, so moving the call
			// higher would pass that default instead of the descriptor. Only these two descriptors
			// are configured this way; no Total descriptor is, even though the totals are also
			// decimal.
			Montant.ParametrerPropertyMontant<ItemOfEntity<ConsultationBalanceUI>, ConsultationBalanceModule>(ResultatPProperty);
			Montant.ParametrerPropertyMontant<ItemOfEntity<ConsultationBalanceUI>, ConsultationBalanceModule>(ResultatPMoins1Property);
		}
	}
}

/*
 * Declares the static setup and part of the logic of the module that edits the branch tree of work
 * programmes. The static constructor registers each bindable command with its execute handler and
 * each bindable value, then hooks the selected-branch change handler. Instance handlers check the
 * flag that takes orphan accounts, pick a default branch after loading and load the worksheet
 * list. They also take over the cancel command: after the user confirms, they cancel by hand,
 * rebuild the readable condition texts and keep the current selection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Module de gestion des programmes globaux de travail
	/// </summary>
	public partial class ParamBrancheProgTravailModule : UIListModule<ProgTrvBranche, ParamBrancheProgTravail.ProgTrvBrancheView>,
		IContexteInitialiseur<ContexteParamBrancheProgTrv>, IFournisseurFiltreEvolueCompta, IFournisseurDictionnaire, ParamBrancheProgTravail.IArbreDeBranche
	{
		#region Constructeur de classe
		/// <summary>
		/// Runs once before first use of the type, so every property exists before any view binds
		/// to it by the name given here.
		/// </summary>
		static ParamBrancheProgTravailModule() {
			OuvrirAccueilCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("OuvrirAccueilCommand", OuvrirAccueilCommandProperty_Execute);
			CreerBrancheCycleCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("CreerBrancheCycleCommand", CreerBrancheCycleCommandProperty_Execute);
			CreerBrancheChapitreCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("CreerBrancheChapitreCommand", CreerBrancheChapitreCommandProperty_Execute);
			CreerBrancheQuestionCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("CreerBrancheQuestionCommand", CreerBrancheQuestionCommandProperty_Execute);
			CreerBrancheFeuilTrvCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("CreerBrancheFeuilTrvCommand", CreerBrancheFeuilTrvCommandProperty_Execute);
			SupprimerBrancheCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("SupprimerBrancheCommand", SupprimerBrancheCommandProperty_Execute);
			AfficherOrphelinsCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("AfficherOrphelinsCommand", AfficherOrphelinsCommandProperty_Execute);
			ReprendreIntervallesCompteParentCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("ReprendreIntervallesCompteParentCommand", ReprendreIntervallesCompteParentCommandProperty_Execute);
			// The only command here that also gets a can-execute handler; the others are
			// registered without one.
			ControlerCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("ControlerCommand", ControlerCommandProperty_Execute, ControlerCommandProperty_CanExecute);
			ModifierConditionsCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("ModifierConditionsCommand", ModifierConditionsCommandProperty_Execute);
			ModifierDictionnairesCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("ModifierDictionnairesCommand", ModifierDictionnairesCommandProperty_Execute);
			// A plain integer value for the tab index, not a command.
			OngletSelectionneIndexProperty = new ViewValueProperty<ParamBrancheProgTravailModule, int>("OngletSelectionneIndex");
			DeplacerBrancheVersLeHautCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("DeplacerBrancheVersLeHautCommand", DeplacerBrancheVersLeHautCommandProperty_Execute);
			DeplacerBrancheVersLeBasCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("DeplacerBrancheVersLeBasCommand", DeplacerBrancheVersLeBasCommandProperty_Execute);
			DeplacerBrancheVersLaGaucheCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("DeplacerBrancheVersLaGaucheCommand", DeplacerBrancheVersLaGaucheCommandProperty_Execute);
			DeplacerBrancheVersLaDroiteCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("DeplacerBrancheVersLaDroiteCommand", DeplacerBrancheVersLaDroiteCommandProperty_Execute);
			// Holds the branch view currently selected in the tree; the cancel handler below reads
			// and restores it.
			BrancheSelectionneeProperty = new ViewValueProperty<ParamBrancheProgTravailModule, ParamBrancheProgTravail.ProgTrvBrancheView>("BrancheSelectionnee");
			CopierBrancheCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("CopierBrancheCommand", CopierBrancheCommandProperty_Execute);
			CollerBrancheCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("CollerBrancheCommand", CollerBrancheCommandProperty_Execute);
			ActualiserCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("ActualiserCommand", ActualiserCommandProperty_Execute);
			OuvrirMemoCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("OuvrirMemoCommand", OuvrirMemoCommandProperty_Execute);
			CopierConditionCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("CopierConditionCommand", CopierConditionCommandProperty_Execute);
			CouperConditionCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("CouperConditionCommand", CouperConditionCommandProperty_Execute);
			CollerConditionCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("CollerConditionCommand", CollerConditionCommandProperty_Execute);
			SupprimerConditionCommandProperty = new ViewCommandProperty<ParamBrancheProgTravailModule>("SupprimerConditionCommand", SupprimerConditionCommandProperty_Execute);
			ContenuConditionVisibiliteProperty = new ViewValueProperty<ParamBrancheProgTravailModule, string>("ContenuConditionVisibilite");
			ContenuConditionVisaAutomatiqueProperty = new ViewValueProperty<ParamBrancheProgTravailModule, string>("ContenuConditionVisaAutomatique");
			ContenuConditionVisaManuelProperty = new ViewValueProperty<ParamBrancheProgTravailModule, string>("ContenuConditionVisaManuel");
			// Subscribed only after the property has been created on the line above, so the
			// handler is attached to the live instance.
			BrancheSelectionneeProperty.Changed += BrancheSelectionneeProperty_Changed;
		}
		#endregion

		#region Logique
		/// <summary>
		/// Checks a proposed change to the flag on the branch properties. Null and false are
		/// accepted with no check; only true is tested.
		/// </summary>
		private void EstActifPrendreCptOrhpelinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<BrancheCaracteristiquesProprietes, ParamBrancheProgTravail.BrancheCaracteristiquesProprietesView, bool?> e) {
			if (e.ProposedValue.HasValue) {
				if (e.ProposedValue.Value) {
					// Looks for another branch that already takes the orphan accounts; this reads
					// the selected branch, so a branch must be selected when the flag is set.
					ProgTrvBranche brancheJumelee = ProgTravailRules.ObtenirBrancheQuiAssocieOrphelin(CurrentEntities, BrancheSelectionnee.Entity);
					if (brancheJumelee != null) {
						// Adds an error to the change's result rather than throwing; the message
						// names the other branch as "code - label", for example "C01 - Cash".
						e.BusinessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte,
							ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Erreurs.OrphelinsDejaAssocies",
							brancheJumelee.CaracteristiquesBranche.Code + " - " + brancheJumelee.CaracteristiquesBranche.Libelle));
					}
				}
			}
		}

		/// <summary>
		/// Runs after the module's data has loaded.
		/// </summary>
		private void Manager_LoadExecuted(object sender, ExecutedEventArgs e) {
			// Keeps an existing selection and picks the first displayed branch only when none is
			// set; with no branches to show the selection stays null.
			if (BrancheSelectionnee is null) {
				var premiereBranche = BranchesPourAffichage.FirstOrDefault();
				if (premiereBranche != null)
					BrancheSelectionnee = premiereBranche;
			}

			// Loads the worksheets for the current user scope; any failure is reported through the
			// business result check.
			CheckBusinessResult(InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description)
				.ChargerListeFeuilleTravail(UtilisateurPerimetreId));
		}


		/// <summary>
		/// Handles the cancel command here instead of leaving it to the default path; other
		/// commands pass through unchanged.
		/// </summary>
		private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e) {
			if (e.Command.Equals(Lanlavik.Windows.Data.UIModuleManager.CancelCommand)) {
				if (DialogBox.ShowCancelingWarning() == MessageBoxResult.Yes) {//par défaut on passe dans le executed apres
					// Saved before cancelling so the same branch can be selected again at the end.
					ParamBrancheProgTravail.ProgTrvBrancheView currentView = BrancheSelectionnee;
					// N'est pas exécuté, mais est fait à la main pour s'assurer que ce n'est pas le cas
					Manager.CancelExecutedDefault(this);
					// Serialises the display condition of the selected branch and turns it into
					// readable text for the view.
					BusinessResult<string> resLibelleFiltre = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(this,
						FiltreEvolueComptaRules.SerialiserFiltreEvolue(BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.Entity.AssistantCondition), this);
					// The text is replaced only when the result passes the check; on failure the
					// previous text stays.
					if (CheckBusinessResult(resLibelleFiltre)) {
						this.ContenuConditionVisibilite = resLibelleFiltre.Value;
					}
					// Same steps for the automatic approval condition.
					BusinessResult<string> resLibelleFiltre1 = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(this,
						FiltreEvolueComptaRules.SerialiserFiltreEvolue(BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.Entity.AssistantCondition), this);
					if (CheckBusinessResult(resLibelleFiltre1)) {
						this.ContenuConditionVisaAutomatique = resLibelleFiltre1.Value;
					}
					// Same steps for the manual approval condition.
					BusinessResult<string> resLibelleFiltre2 = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(this,
						FiltreEvolueComptaRules.SerialiserFiltreEvolue(BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.Entity.AssistantCondition), this);
					if (CheckBusinessResult(resLibelleFiltre2)) {
						this.ContenuConditionVisaManuel = resLibelleFiltre2.Value;
					}
					// Puts the saved branch view back as the selection.
					BrancheSelectionnee = currentView;
				}
				// Set whether the user answers yes or no, so the default cancel handling is
				// skipped; on yes, CancelExecutedDefault was already called above.
				e.CanExecute = false;
			}
		}
		#endregion Logique
	}
}

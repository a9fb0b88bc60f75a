using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Listes;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
	/// <summary>
	/// Module de saisie de paramétrage standard TVA.
	/// </summary>
	public partial class SaisieParametrageStandardTVAModule : UIItemModule<ParametrageStandardTVAUI, ParametrageStandardTVAUIView>
	{
		#region Commands

		/// <summary>
		/// Section de code pour la descente de ligne dans le formulaire.
		/// </summary>
		/// <param name="sender">Source de la commande.</param>
		/// <param name="e">Évènement lié à la commande.</param>
#pragma warning disable CA1507 // Exclure de l’analyse du code
		private static void DescendreLigneCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule> e)
		{
			// The move only runs when a heading is selected and its line list and current line
			// exist; otherwise the command does nothing.
			if (e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem != null && e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA != null && e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem != null)
			{
				// Récupération du nombre d'éléments de ligne du formulaire affichée.
				int nbElementsParcourus = e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.Count();

				// Vérification que la ligne n'est pas la dernière et qu'elle est renseignée.
				if (e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Ordre < nbElementsParcourus && !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Code) && !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Libelle))
				{
					// Récupération de l'objet courant.
					LigneFormulaireTVAView elementCourant = e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem;

					// Récupération de l'objet que l'on veut descendre d'un cran.
					LigneFormulaireTVAView elementApplicationAction = e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.FirstOrDefault(element => element.Ordre == elementCourant.Ordre + 1);

					// Maintenant que les 2 éléments sont récupéré, on va les inverser dans la liste.
					InverserElementsLigne(elementCourant, elementApplicationAction);

					// Réinitialisation de la liste de ligne de formulaire TVA afin d'actualiser l'ordre d'affichage et rafraichir l'IHM.
					e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.SortDescriptions.Clear();
					// Clearing and re-adding the sort on Ordre makes the view re-sort after the
					// swap; the swap alone changes Ordre values but does not move the rows on
					// screen. Clear comes first so the Ordre key is never added twice.
					e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", System.ComponentModel.ListSortDirection.Ascending));
				}
			}
		}
#pragma warning restore CA1507 // Exclure de l’analyse du code

		/// <summary>
		/// Méthode permettant le tri de la pile corresond à la donnée actuelle. Permet de changer l'ordre d'affichage.
		/// </summary>
		/// <param name="indexOrigine"> Donné à partir de laquelle la pile doit être réordonnée.</param>
		public void DeplacerOrdreRubriqueFormulaireApresSuppression(int indexOrigine)
		{
			// Ordre values are kept contiguous after a heading is deleted: every heading after the
			// removed position moves back by one. For example, deleting Ordre 2 out of 1..4 turns
			// 3 and 4 into 2 and 3.
			foreach (var element in CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.Where(x => x.Ordre > indexOrigine))
			{
				// Each change is wrapped in BeginEdit/EndEdit so it is committed on the item and
				// tracked as a modification.
				element.BeginEdit();
				element.Ordre = element.Ordre - 1;
				element.EndEdit();
			}
		}

		/// <summary>
		/// Méthode permettant le tri de la pile corresond à la donnée actuelle. Permet de changer l'ordre d'affichage.
		/// </summary>
		/// <param name="indexOrigine"> Donné à partir de laquelle la pile doit être réordonnée.</param>
		public void DeplacerOrdreLigneFormulaireApresSuppression(int indexOrigine)
		{
			// Same renumbering as for headings, applied to the lines of the current heading.
			// Deleting Ordre 1 out of 1..3 gives 1..2.
			foreach (var element in CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.Where(x => x.Ordre > indexOrigine))
			{
				// The edit is committed on each line so the new Ordre is kept and counted as
				// modified at save time.
				element.BeginEdit();
				element.Ordre = element.Ordre - 1;
				element.EndEdit();
			}
		}
		#endregion

		#region Rights

		/// <summary>
		/// Section de code pour le droit d'accès à la remontée de la ligne courante du formulaire TVA.
		/// </summary>		
		[DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA[AnyItems].Ordre")]
#pragma warning disable CA1507 // Exclure de l’analyse du code
		public RightType DroitAccesLignePrec
		{
			get
			{
				// Ordre starts at 1, so the first line cannot move up. With no current module
				// item, line list or selected line, access is denied.
				if (CurrentItem == null || CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA == null || CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem == null || !(CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Ordre > 1))
				{
					return RightType.Hidden;
				}
				else
				{
					return RightType.Update;
				}
			}
		}
#pragma warning restore CA1507 // Exclure de l’analyse du code

		/// <summary>
		/// Section de code pour le droit d'accès à la descente de la ligne courante du formulaire TVA.
		/// </summary>		
		[DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA[AnyItems].IsSelected")]
		[DependOn("CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA[AnyItems].Ordre")]
#pragma warning disable CA1507 // Exclure de l’analyse du code
		public RightType DroitAccesLigneSuiv
		{
			get
			{
				// A line can move down only while Ordre is below the line count. With 4 lines, the
				// line at Ordre 4 gets NoAccess. This matches the check in the move-down command.
				if (CurrentItem == null || CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA == null || CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem == null || !(CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.CurrentItem.Ordre < CurrentItem.ListeFormulaireTVA.CurrentItem.ListeRubriqueFormulaireTVA.CurrentItem.ListeLigneFormulaireTVA.Count))
				{
					return RightType.Hidden;
				}
				else
				{
					return RightType.Update;
				}
			}
		}
#pragma warning restore CA1507 // Exclure de l’analyse du code

		#endregion

		#region New/Copy Commands

		// Note: L'utilisation de la commande est une gestion embarquée pour permettre d'avoir directement dans le code behind l'existence de la commande.


		/// <summary>
		/// DupliquerFormulaireTVACommand.
		/// </summary>		
		public ViewCommand DupliquerFormulaireTVACommand
		{
			get
			{
				return GetValue<ViewCommand>(DupliquerFormulaireTVACommandProperty);
			}
		}


		private static void DupliquerFormulaireTVACommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule> e)
		{
			var ui = new FormulaireTVAModaleUI();
			if (AjoutFormulaireTVAFormProxy.Instance.ShowDialog(ui, DialogHostButton.OKCancel) == DialogResult.OK)
			{
				// The source form is reread by its code instead of taken from the view, so the
				// copy is built from stored data and ignores unsaved edits in the grid.
				var formulaireTvaDansBD = e.EntityView.InstanceFor<FormulaireTVADataProvider>(FormulaireTVADataProvider.Description).DonneFormulaireTVAParCode(e.EntityView.CurrentItem.ListeFormulaireTVA.CurrentItem.Code).Value;
				// A deep copy is made so the new form and its headings and lines do not share
				// objects with the source form.
				var nouveauFormulaire = Lanlavik.Data.CloneableManager.DeepCopy(formulaireTvaDansBD);
				nouveauFormulaire.Code = ui.Code;
				nouveauFormulaire.Libelle = ui.Libelle;

				//vérifie si le code est unique
				var businessResult = FormulaireTVARules.ControlerUniciteCodeFormulaireTVA(nouveauFormulaire, ui.Code, e.EntityView.CurrentEntity.ListeFormulaireTVA);

				// The copy is added only if its code is not already used in the current list of
				// forms.
				if (businessResult.IsSuccess)
				{
					// ajoute dans la vue le nouveau formulaire
					e.EntityView.CurrentItem.ListeFormulaireTVA.AddEntity(nouveauFormulaire, ListViewAddState.Committed);

					//recharge la liste des formulaires
					businessResult.Merge(e.EntityView.InstanceFor<FormulaireTVADataProvider>(FormulaireTVADataProvider.Description).ChargerListeFormulairesTVA());
				}
				else
				{
					// A duplicate code only shows this warning; the copy is discarded.
					DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.ParametragesStandards.TVAs.Erreurs.CreationFormulaireUniciteCode"));
				}
				// The result is checked on both branches, so messages from the reload are also
				// shown.
				e.EntityView.CheckBusinessResult(businessResult);
			}
		}


		#endregion

		#region Event Handlers


		/// <summary>
		/// Gère l'évènement PreviewFilter de la propriété ListeParamEmplacementDeclarationTVA
		/// </summary>
		private void ListeParamEmplacementDeclarationTVAProperty_PreviewFilter(object sender, PreviewFilterEventArgs<SaisieParametrageStandardTVA.ParamEmplacementDeclarationTVAView> e)
		{
			// A location is shown only if it belongs to the selected operation type. With no view
			// or no selected type, nothing is shown.
			if (e.EntityView != null)
			{
				// Est ce que l'emplacement est associé au type d'opération selectionné
				if (CurrentItem.ListeTypeOperationTVA.CurrentItem != null)
				{
					e.Accept = string.Equals(e.EntityView.TypeOperationTVACode, CurrentItem.ListeTypeOperationTVA.CurrentItem.Code);
				}
				else
				{
					e.Accept = false;
				}
			}
			else
			{
				e.Accept = false;
			}
		}

		/// <summary>
		/// Gère l'évènement PreviewFilter de la propriété ListeTypeOperationTVA
		/// </summary>
		private void ListeTypeOperationTVAProperty_PreviewFilter(object sender, PreviewFilterEventArgs<TypeOperationTVAView> e)
		{
			// This filter applies only on the forms tab. On other tabs, Accept is left as the
			// event supplied it.
			if (OngletSelectionne == Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations.EnumOngletSelectionne.OngletFormulaires)
			{
				if (e.EntityView != null)
				{
					// An operation type is kept only when its end of validity fits the start date
					// of the current form.
					var result = TypeOperationTVARules.ControlerDateValiditeTypeOperationTVA(CurrentItem.ListeFormulaireTVA.CurrentItem.DateDebutValidite, e.EntityView.DateFinValidite);
					e.Accept = result.Value;
				}
				else
				{
					e.Accept = false;
				}
			}
		}

		private void SaisieParametrageStandardTVAModule_LookupLigneFormulaireTVA_Initialize(object sender, InitializeLookupModuleEventArgs<LigneDeFormulaireLookupParams> e)
		{
			// The line lookup is limited to the lines of the current form.
			e.Params.CodeFormulaireTVA = CurrentItem.ListeFormulaireTVA.CurrentItem.Code;
		}

		private static void LookupEtat_Initialize(object sender, InitializeLookupModuleEventArgs<CEtatFiltreQuery> e)
		{
			// The report lookup offers only reports of the VAT-by-rate check type.
			var listeTypeEtat = new List<TypeEtat> { TypeEtat.ControleTVAParTaux };
			e.Params.ListeTypeEtat = listeTypeEtat;
		}

		private static void LookupEtatAcompte_Initialize(object sender, InitializeLookupModuleEventArgs<CEtatFiltreQuery> e)
		{
			// The report lookup offers only down-payment reports.
			var listeTypeEtat = new List<TypeEtat> { TypeEtat.EtatAcompte };
			e.Params.ListeTypeEtat = listeTypeEtat;
		}

		private void NatureOperationTypeDossierFaitTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView> e)
		{
			List<NatureOperationTypeDossierFaitTVA> listeNatureOperationTypeDossierFaitTVAEntity = new List<NatureOperationTypeDossierFaitTVA>();
			// Entries still being edited are left out, so the entry under validation is not
			// compared with itself.
			foreach (var natOpTVA in CurrentItem.ListeNatureOperationTVA.CurrentItem.ListNatureOperationTypeDossierFaitTVA.Where(nat => nat.IsModifying == false))
			{
				listeNatureOperationTypeDossierFaitTVAEntity.Add(natOpTVA.Entity);
			}
			// The check runs against the committed entries of the current operation nature.
			var businessResult = NatureOperationTVARules.ControlerUniciteTypeDossierTVA(e.EntityView.UpdatingEntity, e.EntityView.TypeDossier, listeNatureOperationTypeDossierFaitTVAEntity);
			e.BusinessResult.Merge(businessResult);
		}

		private void TypeDossierProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView, TypeDossier> e)
		{
			// The proposed value is checked before it is applied, so a duplicate file type is
			// rejected while the user is still typing.
			var businessResult = NatureOperationTVARules.ControlerUniciteTypeDossierTVA(e.EntityView.UpdatingEntity, e.ProposedValue, CurrentItem.ListeNatureOperationTVA.CurrentItem.UpdatingEntity.ListNatureOperationTypeDossierFaitTVA);
			e.BusinessResult.Merge(businessResult);
		}
		#endregion

		#region Manager Events

		/// <summary>
		/// Effectue l'enregistrement de l'ensemble des onglets du formulaire de paramétrage standard TVA.
		/// </summary>
		/// <param name="sender">Objet émetteur de l'évènement.</param>
		/// <param name="e">Evènement pour la sauvegarde.</param>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Only the active tab is saved. Pending edits on other tabs stay in memory until their
			// own tab is saved.
			BusinessResult businessResult = null;
			Wait.ShowWaitStatus();
			// If the active tab matches none of these cases, nothing is saved and e.Success keeps
			// its incoming value.
			switch (OngletSelectionne)
			{
				case Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations.EnumOngletSelectionne.OngletNatureOperations:
					businessResult = SauvegarderListeNatureOperation();
					e.Success = CheckBusinessResult(businessResult);
					break;
				case Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations.EnumOngletSelectionne.OngletTerritoire:
					businessResult = SauvegarderListeTerritoire();
					e.Success = CheckBusinessResult(businessResult);
					break;
				case Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations.EnumOngletSelectionne.OngletTypeTauxTVA:
					businessResult = SauvegarderListeTypeTaux();
					e.Success = CheckBusinessResult(businessResult);
					break;
				case Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations.EnumOngletSelectionne.OngletTypeOperation:
					businessResult = SauvegarderListeTypeOperation();
					e.Success = CheckBusinessResult(businessResult);
					break;
				case Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations.EnumOngletSelectionne.OngletFormulaires:
					businessResult = SauvegarderListeFormulaire();
					e.Success = CheckBusinessResult(businessResult);
					break;
			}
		}

		/// <summary>
		/// Réalise le chargement du paramétrage standard.
		/// </summary>
		/// <param name="sender">Objet émetteur de l'évènement.</param>
		/// <param name="e">Evènement de type 'First'.</param>
		private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
		{
			ChargementParametrageStandardTVA();
		}

		#endregion

		#region Methods pivate

		/// <summary>
		/// Chargement des listes
		/// </summary>
		private void ChargementParametrageStandardTVA()
		{
			// The screen entity is created on first load so the lists below have a place to go.
			if (CurrentEntity == null)
			{
				CurrentEntity = new ParametrageStandardTVAUI();
			}

			// The lists load in sequence, and each one loads only if the previous load succeeded.
			// On the first failure, that error is shown and the later lists keep their earlier
			// values.
			var chargementListeNatureOperation = NatureOperationTVADataProvider.ChargerListeNatureOperationTVA();
			if (CheckBusinessResult(chargementListeNatureOperation))
			{
				CurrentEntity.ListeNatureOperationTVA = chargementListeNatureOperation.Value;

				var chargementListeTerritoireTVA = TerritoireTVADataProvider.ChargerListeTerritoireTVA();
				if (CheckBusinessResult(chargementListeTerritoireTVA))
				{
					CurrentEntity.ListeTerritoireTVA = chargementListeTerritoireTVA.Value;

					var chargementListeTypetauxTVA = TypeTauxTVADataProvider.ChargerListeTypeTauxTVA();
					if (CheckBusinessResult(chargementListeTypetauxTVA))
					{
						CurrentEntity.ListeTypeTauxTVA = chargementListeTypetauxTVA.Value;

						var chargementListeTypeOperationTVA = TypeOperationTVADataProvider.ChargerListeTypeOperationTVA();
						if (CheckBusinessResult(chargementListeTypeOperationTVA))
						{
							CurrentEntity.ListeTypeOperationTVA = chargementListeTypeOperationTVA.Value;

							var chargementListeFormulairesTVA = FormulaireTVADataProvider.ChargerListeFormulairesTVA();
							if (CheckBusinessResult(chargementListeFormulairesTVA))
							{
								CurrentEntity.ListeFormulaireTVA = chargementListeFormulairesTVA.Value;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Permet la sauvegarde de la liste des natures d'opération.
		/// </summary>
		/// <returns>Le BusinessResult correspondant à la sauvegarde de la liste des natures d'opération TVA.</returns>
		private BusinessResult SauvegarderListeNatureOperation()
		{
			// Additions, modifications and removals are sent in one call. Removed natures are sent
			// by code only.
			List<NatureOperationTVA> listeNatureOperationSuppression = ParametrageStandardTVAUIView.ListeNatureOperationTVAProperty.GetRemovedItems(CurrentItem.ListeNatureOperationTVA).ToList();
			List<NatureOperationTVA> listeNatureOperationCreation = ParametrageStandardTVAUIView.ListeNatureOperationTVAProperty.GetAddedItems(CurrentItem.ListeNatureOperationTVA).ToList();
			List<NatureOperationTVA> listeNatureOperationModification = ParametrageStandardTVAUIView.ListeNatureOperationTVAProperty.GetModifiedItems(CurrentItem.ListeNatureOperationTVA).ToList();

			var businessResult = ServiceProviderHelper<IParametrageStdTVAService>.Instance.EnregistrerListeNatureOperationTVA(listeNatureOperationCreation, listeNatureOperationModification, listeNatureOperationSuppression.Select(x => x.Code).ToList());

			if (businessResult.IsSuccess)
			{
				// The cache is cleared only after a successful save, so the next load reads the
				// saved data. After a failure, the cached lists stay as they were.
				NatureOperationTVADataProvider.ClearCache();
			}
			return businessResult;
		}
		#endregion
	}
}

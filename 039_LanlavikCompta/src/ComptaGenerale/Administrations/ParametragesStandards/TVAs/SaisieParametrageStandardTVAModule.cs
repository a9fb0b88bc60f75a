using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;

using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
	public partial class SaisieParametrageStandardTVAModule : UIItemModule<ParametrageStandardTVAUI, ParametrageStandardTVAUIView>
	{
		/// <summary>
		/// Declared static readonly and assigned only in the static constructor, so every module
		/// instance shares these descriptors and keeps its own values through them.
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, EnumOngletSelectionne> OngletSelectionneProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, EnumOngletFormulaireSelectionne> OngletFormulaireSelectionneProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, string> CodeFormulaireVVPProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> MonterRubriqueCommandProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> DescendreRubriqueCommandProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> MonterLigneCommandProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> DescendreLigneCommandProperty;
		public static readonly ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule> DupliquerFormulaireTVACommandProperty;

		static SaisieParametrageStandardTVAModule()
		{
			// The string passed here is the name the view binds to, so it must stay equal to the
			// wrapper property name below; renaming only one side leaves the binding pointing at
			// nothing.
			OngletSelectionneProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, EnumOngletSelectionne>("OngletSelectionne");
			OngletFormulaireSelectionneProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, EnumOngletFormulaireSelectionne>("OngletFormulaireSelectionne");
			CodeFormulaireVVPProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewValueProperty<SaisieParametrageStandardTVAModule, string>("CodeFormulaireVVP");
			// Each command string must match its wrapper property name, and the handler is a
			// static method that receives the module instance in its event args. No input gesture
			// is attached, so the command runs only when invoked through a binding.
			MonterRubriqueCommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("MonterRubriqueCommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(MonterRubriqueCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
			DescendreRubriqueCommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("DescendreRubriqueCommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(DescendreRubriqueCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
			MonterLigneCommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("MonterLigneCommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(MonterLigneCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
			DescendreLigneCommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("DescendreLigneCommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(DescendreLigneCommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
			// Declared last, like the other descriptors above, so the static fields are all
			// assigned before any instance can call GetCommand on them.
			DupliquerFormulaireTVACommandProperty = new ViewBase<ItemOfEntity<ParametrageStandardTVAUI>>.ViewCommandProperty<SaisieParametrageStandardTVAModule>("DupliquerFormulaireTVACommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieParametrageStandardTVAModule>>(DupliquerFormulaireTVACommandProperty_Execute), Array.Empty<IExtendedInputGesture>());
		}

		/// <summary>
		/// The value lives in the view property store rather than in a field, so setting it here
		/// goes through OngletSelectionneProperty.Set.
		/// </summary>
		public EnumOngletSelectionne OngletSelectionne { get { return GetValue(OngletSelectionneProperty); } set { SetValue(OngletSelectionneProperty, value); } }

		public EnumOngletFormulaireSelectionne OngletFormulaireSelectionne { get { return GetValue(OngletFormulaireSelectionneProperty); } set { SetValue(OngletFormulaireSelectionneProperty, value); } }

		/// <summary>
		/// Backed by a string view property; nothing in this class checks the value, so a null or
		/// empty code passes through unchanged.
		/// </summary>
		public string CodeFormulaireVVP { get { return GetValue(CodeFormulaireVVPProperty); } set { SetValue(CodeFormulaireVVPProperty, value); } }

		#region Evénements

		/// <summary>
		/// Levé après le changement d'onglet principal (l'écran rattache alors la grille des types d'opération à l'onglet affiché).
		/// </summary>
		public event EventHandler OnOngleSelectionneChanged;

		/// <summary>
		/// Levé après l'ajout d'un formulaire (l'écran affiche alors l'onglet des propriétés du formulaire).
		/// </summary>
		public event EventHandler OnFormulaireAddItem;

		#endregion

		#region Fournisseurs de données

		/// <summary>
		/// Répertoire contenant les natures d'opérations de TVA.
		/// </summary>
		public NatureOperationTVADataProvider NatureOperationTVADataProvider
		{
			get { return InstanceFor<NatureOperationTVADataProvider>(NatureOperationTVADataProvider.Description); }
		}

		/// <summary>
		/// Répertoire contenant les territoires de TVA.
		/// </summary>
		public TerritoireTVADataProvider TerritoireTVADataProvider
		{
			get { return InstanceFor<TerritoireTVADataProvider>(TerritoireTVADataProvider.Description); }
		}

		/// <summary>
		/// Répertoire contenant les types de taux de TVA.
		/// </summary>
		public TypeTauxTVADataProvider TypeTauxTVADataProvider
		{
			get { return InstanceFor<TypeTauxTVADataProvider>(TypeTauxTVADataProvider.Description); }
		}

		/// <summary>
		/// Répertoire contenant les types d'opérations de TVA.
		/// </summary>
		public TypeOperationTVADataProvider TypeOperationTVADataProvider
		{
			get { return InstanceFor<TypeOperationTVADataProvider>(TypeOperationTVADataProvider.Description); }
		}

		/// <summary>
		/// Répertoire contenant les formulaires de TVA.
		/// </summary>
		public FormulaireTVADataProvider FormulaireTVADataProvider
		{
			get { return InstanceFor<FormulaireTVADataProvider>(FormulaireTVADataProvider.Description); }
		}

		/// <summary>
		/// Répertoire des TVAs des dossiers (vidé quand les types de taux ou d'opérations changent).
		/// </summary>
		protected TVADataProvider TVAProvider
		{
			get { return InstanceFor<TVADataProvider>(TVADataProvider.Description); }
		}

		#endregion

		#region Onglets

		/// <summary>
		/// A l'entrée dans un onglet, sa liste est rechargée (les autres onglets ont pu la faire évoluer), puis le filtre des types d'opération (qui dépend de l'onglet) est réappliqué.
		/// </summary>
		private void OngletSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ParametrageStandardTVAUI>, SaisieParametrageStandardTVAModule, EnumOngletSelectionne> e)
		{
			if (CurrentEntity != null && CurrentItem != null)
			{
				switch (OngletSelectionne)
				{
					case EnumOngletSelectionne.OngletNatureOperations:
						RechargerListeNatureOperation();
						break;
					case EnumOngletSelectionne.OngletTerritoire:
						RechargerListeTerritoire();
						break;
					case EnumOngletSelectionne.OngletTypeTauxTVA:
						RechargerListeTypeTauxTVA();
						break;
					case EnumOngletSelectionne.OngletTypeOperation:
					case EnumOngletSelectionne.OngletFormulaires:
						RechargerListeTypeOperation();
						break;
				}

				RafraichirFiltreTypeOperation();
			}

			if (OnOngleSelectionneChanged != null)
			{
				OnOngleSelectionneChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Le filtre des types d'opération lit la date de début de validité du formulaire, saisie dans l'onglet des propriétés : il est réappliqué au changement d'onglet du formulaire.
		/// </summary>
		private void OngletFormulaireSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ParametrageStandardTVAUI>, SaisieParametrageStandardTVAModule, EnumOngletFormulaireSelectionne> e)
		{
			if (CurrentItem != null)
			{
				RafraichirFiltreTypeOperation();
			}
		}

		/// <summary>
		/// Réapplique le filtre de la liste des types d'opération.
		/// </summary>
		private void RafraichirFiltreTypeOperation()
		{
			CurrentItem.ListeTypeOperationTVA.Filtered = false;
			CurrentItem.ListeTypeOperationTVA.Filtered = true;
			CurrentItem.ListeTypeOperationTVA.Refresh();
		}

		#endregion

		#region Changement d'élément courant

		/// <summary>
		/// Avant de quitter le type d'opération courant dans l'onglet des formulaires, les emplacements modifiés pour ce type sont enregistrés ou abandonnés.
		/// </summary>
		private void ListeTypeOperationTVAProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<TypeOperationTVAView> e)
		{
			if (OngletSelectionne == EnumOngletSelectionne.OngletFormulaires && CurrentItem.ListeFormulaireTVA.CurrentItem != null)
			{
				ListView<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.ParamEmplacementDeclarationTVAView> emplacements = CurrentItem.ListeFormulaireTVA.CurrentItem.ListeParamEmplacementDeclarationTVA;
				if (emplacements.IsEditing && (emplacements.IsModified || emplacements.EditState == EditState.New))
				{
					e.Handled = !ConfirmerModificationsEnCours(sender);
				}
			}
		}

		/// <summary>
		/// Avant de quitter un formulaire modifié (hors ajout, traité par CodeFormulaireVVP), les modifications sont enregistrées ou abandonnées.
		/// </summary>
		private void ListeFormulaireTVAProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<FormulaireTVAView> e)
		{
			if (e.CurrentItem != null && !e.CurrentItem.IsAdding && !e.CurrentItem.IsAdded
				&& CurrentItem.ListeFormulaireTVA.IsEditing && CurrentItem.ListeFormulaireTVA.IsModified)
			{
				e.Handled = !ConfirmerModificationsEnCours(sender);
			}
		}

		/// <summary>
		/// Propose d'enregistrer les modifications en cours : Oui enregistre, Non annule, Annuler reste sur l'élément.
		/// </summary>
		/// <returns>Vrai si le changement d'élément peut avoir lieu.</returns>
		private bool ConfirmerModificationsEnCours(object sender)
		{
			switch (DialogBox.ShowApplyUpdates())
			{
				case MessageBoxResult.Yes:
					return Manager.SaveExecutedDefault(sender);
				case MessageBoxResult.No:
					CancelEdit();
					return true;
				default:
					return false;
			}
		}

		#endregion

		#region Ajout et suppression

		/// <summary>
		/// Une nouvelle nature d'opération prend l'ordre suivant le plus grand ordre de la liste.
		/// </summary>
		private void ListeNatureOperationTVAProperty_AddItem(object sender, AddItemEventArgs<NatureOperationTVAView> e)
		{
			if (e.NewItem != null)
			{
				int plusGrandOrdre = 0;
				foreach (NatureOperationTVAView element in e.ListView)
				{
					if (element.Ordre > plusGrandOrdre)
					{
						plusGrandOrdre = element.Ordre.Value;
					}
				}
				e.NewItem.Ordre = plusGrandOrdre + 1;
			}
		}

		/// <summary>
		/// Un nouveau territoire prend l'ordre suivant le plus grand ordre de la liste.
		/// </summary>
		private void ListeTerritoireTVAProperty_AddItem(object sender, AddItemEventArgs<TerritoireTVAView> e)
		{
			if (e.NewItem != null)
			{
				int plusGrandOrdre = 0;
				foreach (TerritoireTVAView element in e.ListView)
				{
					if (element.Ordre > plusGrandOrdre)
					{
						plusGrandOrdre = element.Ordre.Value;
					}
				}
				e.NewItem.Ordre = plusGrandOrdre + 1;
			}
		}

		/// <summary>
		/// Message de confirmation de la suppression d'une rubrique.
		/// </summary>
		private void ListeRubriqueFormulaireTVAProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<RubriqueFormulaireTVAView> e)
		{
			e.Message = ApplicationResources.Instance.GetString(BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionRubriqueConfirmation);
		}

		/// <summary>
		/// Une ligne utilisée par un emplacement de déclaration du formulaire ne peut pas être supprimée.
		/// </summary>
		private void ListeLigneFormulaireTVAProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<LigneFormulaireTVAView> e)
		{
			FormulaireTVAView formulaire = CurrentItem.ListeFormulaireTVA.CurrentItem;
			if (formulaire == null || formulaire.Entity.ListeParamEmplacementDeclarationTVA == null)
			{
				return;
			}

			foreach (LigneFormulaireTVAView ligne in e.DeleteItems)
			{
				if (formulaire.Entity.ListeParamEmplacementDeclarationTVA.Any(emplacement => string.Equals(emplacement.LigneFormulaireTVACode, ligne.Code)))
				{
					DialogBox.Warning(BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionLigneFormulaireUtiliseParParamEmplacement);
					e.Handled = true;
					return;
				}
			}
		}

		/// <summary>
		/// Après la suppression de rubriques, les ordres suivants sont décalés pour rester contigus (de la plus haute à la plus basse rubrique supprimée).
		/// </summary>
		private void ListeRubriqueFormulaireTVAProperty_DeleteItems(object sender, DeleteItemsEventArgs<RubriqueFormulaireTVAView> e)
		{
			foreach (RubriqueFormulaireTVAView rubrique in e.DeleteItems.Where(x => x.Ordre.HasValue).OrderByDescending(x => x.Ordre))
			{
				DeplacerOrdreRubriqueFormulaireApresSuppression(rubrique.Ordre.Value);
			}
		}

		/// <summary>
		/// Après la suppression de lignes, les ordres suivants de la rubrique sont décalés pour rester contigus.
		/// </summary>
		private void ListeLigneFormulaireTVAProperty_DeleteItems(object sender, DeleteItemsEventArgs<LigneFormulaireTVAView> e)
		{
			foreach (LigneFormulaireTVAView ligne in e.DeleteItems.Where(x => x.Ordre.HasValue).OrderByDescending(x => x.Ordre))
			{
				DeplacerOrdreLigneFormulaireApresSuppression(ligne.Ordre.Value);
			}
		}

		#endregion

		#region Etats du formulaire

		/// <summary>
		/// Le nom de l'état principal suit la clé de l'état choisi.
		/// </summary>
		private void FormulaireTVAViewEtatEntityKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FormulaireTVA, FormulaireTVAView, EntityKey> e)
		{
			e.EntityView.LibelleNomEtatPrincipal = DonnerLibelleEtat(e.CurrentValue, TypeEtat.ControleTVAParTaux);
		}

		/// <summary>
		/// Le nom de l'état des acomptes suit la clé de l'état choisi.
		/// </summary>
		private void FormulaireTVAViewEtatAcompteEntityKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FormulaireTVA, FormulaireTVAView, EntityKey> e)
		{
			e.EntityView.LibelleNomEtatAcompte = DonnerLibelleEtat(e.CurrentValue, TypeEtat.EtatAcompte);
		}

		/// <summary>
		/// A l'initialisation d'un formulaire (hors fin d'édition), les noms de ses états sont affichés.
		/// </summary>
		private void FormulaireTVAViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<FormulaireTVA, FormulaireTVAView> e)
		{
			if (e.Trigger != EntityInstancePropertyInitializedTrigger.SetValues)
			{
				InitialiserEtatsFormulaire(e.EntityView);
			}
		}

		/// <summary>
		/// Affiche les noms de l'état principal et de l'état des acomptes du formulaire, d'après leurs clés.
		/// </summary>
		/// <param name="formulaire">Le formulaire</param>
		private void InitialiserEtatsFormulaire(FormulaireTVAView formulaire)
		{
			if (formulaire == null)
			{
				return;
			}

			formulaire.LibelleNomEtatPrincipal = DonnerLibelleEtat(formulaire.EtatEntityKey, TypeEtat.ControleTVAParTaux);
			formulaire.LibelleNomEtatAcompte = DonnerLibelleEtat(formulaire.EtatAcompteEntityKey, TypeEtat.EtatAcompte);
		}

		/// <summary>
		/// Libellé de l'état de la clé donnée, parmi les états du type proposé par la liste de choix correspondante.
		/// </summary>
		/// <param name="cleEtat">Clé de l'état (code, propriété, type)</param>
		/// <param name="typeEtat">Type des états proposés</param>
		/// <returns>Le libellé, vide sans état ou état inconnu</returns>
		private string DonnerLibelleEtat(EntityKey cleEtat, TypeEtat typeEtat)
		{
			if (cleEtat == null)
			{
				return string.Empty;
			}

			CEtatQueryDataProvider fournisseurEtats = InstanceFor<CEtatQueryDataProvider>();
			BusinessResult<IEnumerable<CEtat>> chargement = fournisseurEtats.GetEntities(new CEtatFiltreQuery { ListeTypeEtat = new List<TypeEtat> { typeEtat } });
			if (!CheckBusinessResult(chargement))
			{
				return string.Empty;
			}

			CEtat etat = fournisseurEtats.KeyToEntity(cleEtat);
			return etat != null ? etat.Libelle : string.Empty;
		}

		#endregion
	 }
}

/*
 * Connects the VAT standard-parameterization input module to the events of its manager, its
 * lookups, its view properties and its nested lists, so that the module's handlers run when the
 * screen executes commands, changes tabs or edits its collections. The constructor only subscribes
 * handlers, and all behaviour comes from the handler methods once the framework raises each event.
 * Data is organised as a hierarchy of forms, sections and lines. The lists at each level raise add
 * and delete events that the module intercepts. Lookup handlers are keyed by view property
 * descriptors, so two fields using the same lookup module receive separate initializers.
 */
using System;
using System.Data.SqlTypes;
using System.Windows;
using System.Windows.Forms;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Prototype;
using System.Runtime.CompilerServices;

/* Import liés au lookup mère référencé dans les méthodes LookupXXX_Initialize */
using Lanlavik.Compta.ComptaGenerale.Administrations.Listes;

/* Import liés au lookup mère référencé dans les méthodes LookupEtat_Initialize & LookupEtatAcompte_Initialize  */
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Listes;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
	/// <summary>
	/// Module UI pour l'entité ParametrageStandardTVAUI
	/// </summary>
	public partial class SaisieParametrageStandardTVAModule : UIItemModule<ParametrageStandardTVAUI, ParametrageStandardTVAUIView>
	{
#region Constructeur
		/// <summary>
		/// Constructeur du module UI pour l'entité ParametrageStandardTVAUI.
		/// </summary>
		public SaisieParametrageStandardTVAModule()
		{
#region Enregistre_Evenements_APRES_First_DO_NOT_REMOVE
			// These manager handlers fire after the First and Save commands have executed. A
			// preview hook for manager commands is added at the end of the constructor.
			this.Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(Manager_FirstExecuted);

			this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);

#region Enregistre_Evenements_Lookups_APRES_First_DO_NOT_REMOVE
			// Lookup events are indexed by the view property that owns the lookup field, so this
			// initializer applies only to the line-code field of a declaration-placement entry.
			LigneDeFormulaireTVALookupModule.LookupEvents[SaisieParametrageStandardTVA.ParamEmplacementDeclarationTVAView.LigneFormulaireTVACodeProperty].Initialize += SaisieParametrageStandardTVAModule_LookupLigneFormulaireTVA_Initialize;
			// The same CEtatLookupModule serves two form fields, and indexing by
			// EtatEntityKeyProperty or EtatAcompteEntityKeyProperty gives each field its own
			// initializer.
			CEtatLookupModule.LookupEvents[FormulaireTVAView.EtatEntityKeyProperty].Initialize += LookupEtat_Initialize;
			CEtatLookupModule.LookupEvents[FormulaireTVAView.EtatAcompteEntityKeyProperty].Initialize += LookupEtatAcompte_Initialize;
#endregion

#region Enregistre_Evenements_PropertyChange_APRES_First_DO_NOT_REMOVE
			// Tab selection is tracked on module-level properties typed by EnumOngletSelectionne
			// and EnumOngletFormulaireSelectionne, so the handlers receive the selected tab as an
			// enum value.
			OngletSelectionneProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<ParametrageStandardTVAUI>, SaisieParametrageStandardTVAModule, EnumOngletSelectionne>>(OngletSelectionneProperty_Changed);
			OngletFormulaireSelectionneProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<ParametrageStandardTVAUI>, SaisieParametrageStandardTVAModule, EnumOngletFormulaireSelectionne>>(OngletFormulaireSelectionneProperty_Changed);
			// PreviewFilter handlers are raised before these lists are filtered, which lets the
			// module take part in choosing which declaration-placement and operation-type rows are
			// shown.
			FormulaireTVAView.ListeParamEmplacementDeclarationTVAProperty.PreviewFilter += ListeParamEmplacementDeclarationTVAProperty_PreviewFilter;
			ParametrageStandardTVAUIView.ListeTypeOperationTVAProperty.PreviewFilter += ListeTypeOperationTVAProperty_PreviewFilter;
			// The form list gets a PreviewAddItem hook here, raised before a form is added, and an
			// AddItem hook further down for the same list.
			ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.PreviewAddItem += ListeFormulaireTVAProperty_PreviewAddItem;
			// Add and delete events are hooked at each level of the form, section and line
			// hierarchy, so the module sees insertions and removals of child rows as well as
			// parent rows.
			FormulaireTVAView.ListeRubriqueFormulaireTVAProperty.AddItem += ListeRubriqueFormulaireTVAProperty_AddItem;
			RubriqueFormulaireTVAView.ListeLigneFormulaireTVAProperty.AddItem += ListeLigneFormulaireTVAProperty_AddItem;
			// Line deletion has two hooks, one raised before the deletion and one raised after it.
			RubriqueFormulaireTVAView.ListeLigneFormulaireTVAProperty.PreviewDeleteItems += ListeLigneFormulaireTVAProperty_PreviewDeleteItems;
			FormulaireTVAView.ListeRubriqueFormulaireTVAProperty.DeleteItems += ListeRubriqueFormulaireTVAProperty_DeleteItems;
			RubriqueFormulaireTVAView.ListeLigneFormulaireTVAProperty.DeleteItems += ListeLigneFormulaireTVAProperty_DeleteItems;
			ParametrageStandardTVAUIView.ListeNatureOperationTVAProperty.AddItem += ListeNatureOperationTVAProperty_AddItem;
			ParametrageStandardTVAUIView.ListeTerritoireTVAProperty.AddItem += ListeTerritoireTVAProperty_AddItem;
			FormulaireTVAView.ListeParamEmplacementDeclarationTVAProperty.AddItem += ListeParamEmplacementDeclarationTVAProperty_AddItem;
			ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.AddItem += ListeFormulaireTVAProperty_AddItem;
			// Changing events are raised before a code value is replaced, so these handlers can
			// inspect the new code for natures, territories, rate types, operation types,
			// sections, lines and forms.
			NatureOperationTVAView.CodeProperty.Changing += NatureTVACodeProperty_Changing;
			NatureOperationTypeDossierFaitTVAView.TypeDossierProperty.Changing += TypeDossierProperty_Changing;
			TerritoireTVAView.CodeProperty.Changing += TerritoireTVACodeProperty_Changing;
			TypeTauxTVAView.CodeProperty.Changing += TypeTauxTVACodeProperty_Changing;
			TypeOperationTVAView.CodeProperty.Changing += TypeOperationCodeProperty_Changing;
			// Operation types reference a nature and a territory by code, and changes to those
			// reference codes have handlers separate from the handler for the operation's own
			// code.
			TypeOperationTVAView.CodeNatureOperationTVAProperty.Changing += TypeOperation_CodeNatureOperationTVAProperty_Changing;
			TypeOperationTVAView.CodeTerritoireTVAProperty.Changing += TypeOperation_CodeTerritoireTVAProperty_Changing;
			RubriqueFormulaireTVAView.CodeProperty.Changing += RubriqueFormulaire_CodeProperty_Changing;
			LigneFormulaireTVAView.CodeProperty.Changing += LigneFormulaireTVAView_CodeProperty_Changing;
			FormulaireTVAView.CodeProperty.Changing += Formulaire_CodeProperty_Changing;
			// CodeFormulaireVVPProperty is resolved on the module class rather than on a view.
			CodeFormulaireVVPProperty.Changing += CodeFormulaireVVPProperty_Changing;
#endregion

#region Enregistre_Evenements_ItemPropertyChange_APRES_First_DO_NOT_REMOVE
			// The operation-type and form lists each get a preview hook that is raised before the
			// current row moves and a second hook that is raised after it has moved.
			ParametrageStandardTVAUIView.ListeTypeOperationTVAProperty.PreviewCurrentItemChange += ListeTypeOperationTVAProperty_PreviewCurrentItemChange;
			ParametrageStandardTVAUIView.ListeTypeOperationTVAProperty.CurrentItemChange += ListeTypeOperationTVAProperty_CurrentItemChange;
			ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.PreviewCurrentItemChange += ListeFormulaireTVAProperty_PreviewCurrentItemChange;
			ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.CurrentItemChange += ListeFormulaireTVAProperty_CurrentItemChange;
#endregion

#region Enregistre_Evenements_Item_Rule_Named_Method_Validating_APRES_First_DO_NOT_REMOVE
			// Validation for NatureOperationTypeDossierFaitTVA is attached to the view instance
			// rather than to a single property, and its event arguments carry both the entity and
			// the view types.
			NatureOperationTypeDossierFaitTVAView.NatureOperationTypeDossierFaitTVAViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<NatureOperationTypeDossierFaitTVA, NatureOperationTypeDossierFaitTVAView>>(NatureOperationTypeDossierFaitTVAViewInstance_Validating);
#endregion

			// Each top-level reference list has a PreviewDeleteItems hook, raised before its rows
			// are removed.
			ParametrageStandardTVAUIView.ListeNatureOperationTVAProperty.PreviewDeleteItems += ListeNatureOperationTVAProperty_PreviewDeleteItems;
			ParametrageStandardTVAUIView.ListeTerritoireTVAProperty.PreviewDeleteItems += ListeTerritoireTVAProperty_PreviewDeleteItems;
			ParametrageStandardTVAUIView.ListeTypeTauxTVAProperty.PreviewDeleteItems += ListeTypeTauxTVAProperty_PreviewDeleteItems;
			ParametrageStandardTVAUIView.ListeTypeOperationTVAProperty.PreviewDeleteItems += ListeTypeOperationTVAProperty_PreviewDeleteItems;
			ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.PreviewDeleteItems += ListeFormulaireTVAProperty_PreviewDeleteItems;
			FormulaireTVAView.ListeRubriqueFormulaireTVAProperty.DeleteRequestMessage += ListeRubriqueFormulaireTVAProperty_DeleteRequestMessage;
			// A change to either state key of a form has its own Changed handler, matching the two
			// separate lookup initializers registered above.
			FormulaireTVAView.EtatEntityKeyProperty.Changed += FormulaireTVAViewEtatEntityKeyProperty_Changed;
			FormulaireTVAView.EtatAcompteEntityKeyProperty.Changed += FormulaireTVAViewEtatAcompteEntityKeyProperty_Changed;
			// Form deletion gets a hook raised after the deletion, in addition to the preview hook
			// registered above.
			ParametrageStandardTVAUIView.ListeFormulaireTVAProperty.DeleteItems += ListeFormulaireTVAProperty_DeleteItems;
			// Initialized is hooked on FormulaireTVAViewInstance, so the module is notified when a
			// form view instance is initialized.
			FormulaireTVAView.FormulaireTVAViewInstance.Initialized += FormulaireTVAViewInstance_Initialized;
			// PreviewCommandExecuted is raised before manager commands run, which complements the
			// First and Save handlers that run after their commands.
			this.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
#endregion
		}
#endregion
	}
}

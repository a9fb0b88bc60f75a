/*
 * Connects a FormulaireTVA entity to an editable view. The static constructor sets input limits on
 * the fields and hooks handlers for defaults, validation, initialization and changes to the report
 * keys, and the instance constructor hooks handlers for the acompte sub-list. On initialization,
 * the code, propriete and edition type strings of the main and acompte reports are packed into two
 * EntityKey values. When either key changes, its Changed handler unpacks it back into the three
 * strings, which keeps keys and strings in step. New acompte rows receive the next order number,
 * order edits are checked by FormulaireAcompteTVARules, and whole-form validation is handed to
 * FormulaireTVAUIRules.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;


using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{  
	/// <summary>
	/// View over FormulaireTVA that exposes its columns, three child lists and a few computed or
	/// view-level values. Every property reads and writes through GetValue and SetValue with one of
	/// the static descriptors below, so the descriptors carry the events and input settings for all
	/// instances.
	/// </summary>
	public class FormulaireTVAView : EntityViewBase<FormulaireTVA>
	{
		/// <summary>
		/// View-level values use ViewValueProperty rather than EntityValueProperty; the getter of
		/// LibelleNomFormulaire below does not call GetValue at all and just returns Libelle.
		/// </summary>
		public static readonly ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, string> LibelleNomFormulaireProperty = new ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, string>("LibelleNomFormulaire");
		public static readonly ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, string> LibelleNomEtatPrincipalProperty = new ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, string>("LibelleNomEtatPrincipal", ViewPropertyOptions.None);
		public static readonly ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, string> LibelleNomEtatAcompteProperty = new ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, string>("LibelleNomEtatAcompte", ViewPropertyOptions.None);
		/// <summary>
		/// Composite key with Code, Propriete and TypeEtat components.
		/// FormulaireTVAViewInstance_Initialized builds it from CodeEtat, ProprieteEtat and
		/// TypeEditionEtat, and EtatEntityKeyProperty_Changed splits it back into those three
		/// strings.
		/// </summary>
		public static readonly ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, EntityKey> EtatEntityKeyProperty = new ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, EntityKey>("EtatEntityKey", ViewPropertyOptions.None);
		/// <summary>
		/// Same round trip as EtatEntityKeyProperty, but built from and written back to the Acompte
		/// variants of the three strings.
		/// </summary>
		public static readonly ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, EntityKey> EtatAcompteEntityKeyProperty = new ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, EntityKey>("EtatAcompteEntityKey", ViewPropertyOptions.None);
		public static readonly ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, string> CodeFormulaireProperty = new ViewBase<FormulaireTVA>.ViewValueProperty<FormulaireTVAView, string>("CodeFormulaire");

		/// <summary>
		/// Instance-level descriptor through which the static constructor subscribes to
		/// SetDefaultValues, Validating and Initialized for the whole view.
		/// </summary>
		public static readonly EntityInstanceProperty<FormulaireTVA, FormulaireTVAView> FormulaireTVAViewInstance = new EntityInstanceProperty<FormulaireTVA, FormulaireTVAView>();
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, bool?> AutoriseAcomptesProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, bool?>("AutoriseAcomptes");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> CodeProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("Code");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> CodeEtatProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("CodeEtat");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> CodeEtatAcompteProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("CodeEtatAcompte");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, DateTime?> DateDebutValiditeProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, DateTime?>("DateDebutValidite");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, DateTime?> DateFinValiditeProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, DateTime?>("DateFinValidite");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, int?> Delai1PourDeductionAcompteProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, int?>("Delai1PourDeductionAcompte");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, int?> Delai2PourDeductionAcompteProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, int?>("Delai2PourDeductionAcompte");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeMtAcomptesProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeMtAcomptes");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeMtCreditTvaAnterieurProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeMtCreditTvaAnterieur");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeMtRemboursementProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeMtRemboursement");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, bool?> EstEnvoyeProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, bool?>("EstEnvoye");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> LibelleProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("Libelle");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> ProprieteEtatProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("ProprieteEtat");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> ProprieteEtatAcompteProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("ProprieteEtatAcompte");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, decimal?> SeuilPourRemboursementProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, decimal?>("SeuilPourRemboursement");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> TypeEditionEtatProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("TypeEditionEtat");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> TypeEditionEtatAcompteProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("TypeEditionEtatAcompte");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier?> TypeDossierProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier?>("TypeDossier");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> CodeInterneProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("CodeInterne");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> CodeInterneRembtProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("CodeInterneRembt");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> CodeInterneRembtAcompteProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("CodeInterneRembtAcompte");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeTVAAntDeduiteProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeTVAAntDeduite");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeMtSommeAjoutProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeMtSommeAjout");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeMtTVAAutreDeduireProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeMtTVAAutreDeduire");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeSommeAImputerProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeSommeAImputer");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeRembtProvisionnelProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeRembtProvisionnel");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeTaxeADARProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeTaxeADAR");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeAutresTaxesAssimileesProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeAutresTaxesAssimilees");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeExcedentsAcomptesProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeExcedentsAcomptes");
		public static readonly EntityValueProperty<FormulaireTVA, FormulaireTVAView, string> DonneeMontantTVABtoCProperty = new EntityValueProperty<FormulaireTVA, FormulaireTVAView, string>("DonneeMontantTVABtoC");
		/// <summary>
		/// Primitive list of PeriodiciteTVA values, unlike the three child lists below, which each
		/// pair an entity type with its own view type.
		/// </summary>
		public static readonly EntityListPrimitiveProperty<FormulaireTVA, FormulaireTVAView, PeriodiciteTVA> PeriodicitesTVAProperty = new EntityListPrimitiveProperty<FormulaireTVA, FormulaireTVAView, PeriodiciteTVA>("PeriodicitesTVA");
		public static readonly EntityListProperty<FormulaireTVA, FormulaireTVAView, ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView> ListeParamEmplacementDeclarationTVAProperty = new EntityListProperty<FormulaireTVA, FormulaireTVAView, ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>("ListeParamEmplacementDeclarationTVA");
		public static readonly EntityListProperty<FormulaireTVA, FormulaireTVAView, RubriqueFormulaireTVA, RubriqueFormulaireTVAView> ListeRubriqueFormulaireTVAProperty = new EntityListProperty<FormulaireTVA, FormulaireTVAView, RubriqueFormulaireTVA, RubriqueFormulaireTVAView>("ListeRubriqueFormulaireTVA");
		/// <summary>
		/// Acompte rows; their Ordre values are assigned by
		/// ListeFormulaireAcompteTVAProperty_AddItem and checked by OrdreProperty_Changing.
		/// </summary>
		public static readonly EntityListProperty<FormulaireTVA, FormulaireTVAView, FormulaireAcompteTVA, FormulaireAcompteTVAView> ListeFormulaireAcompteTVAProperty = new EntityListProperty<FormulaireTVA, FormulaireTVAView, FormulaireAcompteTVA, FormulaireAcompteTVAView>("ListeFormulaireAcompteTVA");
		
		public FormulaireTVAView()
		{
			// OrdreProperty is a static descriptor shared by every FormulaireAcompteTVAView, so
			// this instance is notified of order changes in any form's acomptes;
			// OrdreProperty_Changing filters them with ContientAcompte.
			FormulaireAcompteTVAView.OrdreProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<FormulaireAcompteTVA, FormulaireAcompteTVAView, int?>>(OrdreProperty_Changing);
			// The list descriptor is static too, so AddItem fires for every form; the handler
			// compares sender with this instance's own list before acting.
			ListeFormulaireAcompteTVAProperty.AddItem += new EventHandler<AddItemEventArgs<FormulaireAcompteTVAView>>(ListeFormulaireAcompteTVAProperty_AddItem);
		}
		
		/// <summary>
		/// Runs once for the type. The settings and subscriptions made here apply to every
		/// FormulaireTVAView instance.
		/// </summary>
		static FormulaireTVAView()
		{
			//code à placer dans le constructeur statique
			CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
			// A single space is listed as an unauthorized character, so the code can contain no
			// spaces; together with the upper-case casing above, an entry such as "ca 3" cannot be
			// typed and "CA3" is what can be entered.
			CodeProperty.FilterChar = " ";
			CodeProperty.FilterCharMode = Lanlavik.Windows.Controls.FilterCharMode.Unauthorized;
			// Code is limited to 10 characters and Libelle to 50.
			CodeProperty.MaxLength = 10;
			LibelleProperty.MaxLength = 50;

			// Hands the amount-field setup of SeuilPourRemboursement to the shared
			// ComptaViewHelper helper instead of setting it here.
			ComptaViewHelper.Montant.ParametrerPropertyMontant(SeuilPourRemboursementProperty);
			FormulaireTVAViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<FormulaireTVA, FormulaireTVAView>>(FormulaireTVAViewInstance_SetDefaultValues);
			FormulaireTVAViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<FormulaireTVA, FormulaireTVAView>>(FormulaireTVAViewInstance_Validating);
			FormulaireTVAViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<FormulaireTVA, FormulaireTVAView>>(FormulaireTVAViewInstance_Initialized);
			EtatEntityKeyProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FormulaireTVA, FormulaireTVAView, EntityKey>>(EtatEntityKeyProperty_Changed);
			EtatAcompteEntityKeyProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FormulaireTVA, FormulaireTVAView, EntityKey>>(EtatAcompteEntityKeyProperty_Changed);
		}

		/// <summary>
		/// Gives a newly added acompte row the next order number. It scans the entity's list,
		/// starts the maximum at 0 and adds one: orders 1, 3, 2 give 4, and an empty list gives 1.
		/// Because the maximum starts at 0, negative orders never lower the result.
		/// </summary>
		private void ListeFormulaireAcompteTVAProperty_AddItem(object sender, AddItemEventArgs<FormulaireAcompteTVAView> e)
		{
			// A null new item, or an addition to another form's list, is ignored.
			if (e.NewItem != null && sender == this.ListeFormulaireAcompteTVA)
			{
				int maxOrdre = 0;
				// Iterates the entity list rather than the view list, so it depends on
				// SetDefaultValues or loading having set a non-null list; a foreach over null
				// would throw.
				foreach (FormulaireAcompteTVA formulaireAcompteTVA in this.Entity.ListeFormulaireAcompteTVA)
				{
					if (maxOrdre < formulaireAcompteTVA.Ordre)
					{
						maxOrdre = formulaireAcompteTVA.Ordre;
					}
				}
				e.NewItem.Ordre = maxOrdre + 1;
			}
		}

		/// <summary>
		/// Checks a proposed Ordre before it is accepted, and merges any failures into
		/// e.BusinessResult so the change can be refused.
		/// </summary>
		private void OrdreProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FormulaireAcompteTVA, FormulaireAcompteTVAView, int?> e)
		{
			// Changes on acompte views that belong to other forms are left to their own form's
			// handler.
			if (!ContientAcompte(e.EntityView))
				return;
			// The first rule check receives the proposed value, which may be null.
			BusinessResult businessResult = FormulaireAcompteTVARules.ControlerParamAcompteTVA(e.EntityView.UpdatingEntity, e.ProposedValue);
			e.BusinessResult.Merge(businessResult);
			
			if (businessResult.IsSuccess)
			{
				// Runs only after the first check succeeds. It reads ProposedValue.Value, which
				// needs a non-null proposal, and compares against the current entity's acompte
				// list to test uniqueness.
				BusinessResult businessResult2 = FormulaireAcompteTVARules.ControlerUniciteParamAcompteTVA(e.EntityView.UpdatingEntity, e.ProposedValue.Value, this.Entity.ListeFormulaireAcompteTVA);
				e.BusinessResult.Merge(businessResult2);
			}

		}
		/// <summary>
		/// Tells whether the given view is one of this form's acompte views. It tests references
		/// with ==, not values.
		/// </summary>
		private bool ContientAcompte(object acompteView)
		{
			foreach (FormulaireAcompteTVAView item in this.ListeFormulaireAcompteTVA)
			{
				if (item == acompteView)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Rebuilds the two report keys from the stored strings every time the instance is
		/// initialized, except when the trigger is SetValues.
		/// </summary>
		private static void FormulaireTVAViewInstance_Initialized(object sender,
		EntityInstancePropertyInitializedEventArgs<FormulaireTVA, FormulaireTVAView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
				return;

			FormulaireTVAView formulaireTVAView = e.EntityView as FormulaireTVAView;

			if (!String.IsNullOrWhiteSpace(formulaireTVAView.CodeEtat))
			{
				// The Propriete component is converted from its string with EnumHelper, and the
				// TypeEtat component with TypeEtatRules.DonnerValeurEnumTypeEtat.
				EntityKey etatEntityKey = new EntityKey(typeof(ComptaGenerale.Consultations.Enumerations.Etat));
				etatEntityKey.AddValue("Code", formulaireTVAView.CodeEtat);
				etatEntityKey.AddValue("Propriete", EnumHelper.GetValueOfEnum<TypePropriete>(formulaireTVAView.ProprieteEtat));
				etatEntityKey.AddValue("TypeEtat", TypeEtatRules.DonnerValeurEnumTypeEtat(formulaireTVAView.TypeEditionEtat));
				// The assignment goes through SetValue on EtatEntityKeyProperty, the descriptor
				// whose Changed handler writes the three strings back from the key.
				formulaireTVAView.EtatEntityKey = etatEntityKey;
			}
			else
			{
				// With no code, only the label is cleared, and the key property keeps whatever
				// value it already had.
				formulaireTVAView.LibelleNomEtatPrincipal = String.Empty;
			}
			if (!String.IsNullOrWhiteSpace(formulaireTVAView.CodeEtatAcompte))
			{
				EntityKey etatEntityKey = new EntityKey(typeof(ComptaGenerale.Consultations.Enumerations.Etat));
				etatEntityKey.AddValue("Code", formulaireTVAView.CodeEtatAcompte);
				etatEntityKey.AddValue("Propriete", EnumHelper.GetValueOfEnum<TypePropriete>(formulaireTVAView.ProprieteEtatAcompte));
				// The acompte key converts its TypeEtat with EnumHelper.GetValueOfEnum, not with
				// TypeEtatRules as the main key does.
				etatEntityKey.AddValue("TypeEtat", EnumHelper.GetValueOfEnum<Editions.Enumerations.TypeEtat>(formulaireTVAView.TypeEditionEtatAcompte));
				formulaireTVAView.EtatAcompteEntityKey = etatEntityKey;
			}
			else
			{
				// A missing acompte code clears only the acompte label.
				formulaireTVAView.LibelleNomEtatAcompte = String.Empty;
			}
		}
		/// <summary>
		/// Writes the key's components back into CodeEtat, ProprieteEtat and TypeEditionEtat. The
		/// component names must match the ones added in Initialized.
		/// </summary>
		private static void EtatEntityKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FormulaireTVA, FormulaireTVAView, EntityKey> e)
		{
			FormulaireTVAView formulaireTVAView = sender as FormulaireTVAView;

			//BeginEdit
			if (e.CurrentValue != null)
			{
				// BeginEdit is called in both branches before any field is written, so the three
				// assignments happen inside an edit.
				formulaireTVAView.BeginEdit();
				// Each string receives the ToString text of its component, and Initialized turns
				// the Propriete and TypeEtat components back into values the next time it runs.
				formulaireTVAView.CodeEtat = e.CurrentValue["Code"].ToString();
				formulaireTVAView.ProprieteEtat = e.CurrentValue["Propriete"].ToString();
				formulaireTVAView.TypeEditionEtat = e.CurrentValue["TypeEtat"].ToString();
			}
			else
			{
				// A null key empties all three strings, which also makes Initialized skip building
				// the key the next time it runs.
				formulaireTVAView.BeginEdit();
				formulaireTVAView.CodeEtat = string.Empty;
				formulaireTVAView.ProprieteEtat = string.Empty;
				formulaireTVAView.TypeEditionEtat = string.Empty;
			}
		}
		/// <summary>
		/// Mirror of EtatEntityKeyProperty_Changed for the acompte report. It writes
		/// CodeEtatAcompte, ProprieteEtatAcompte and TypeEditionEtatAcompte.
		/// </summary>
		private static void EtatAcompteEntityKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FormulaireTVA, FormulaireTVAView, EntityKey> e)
		{
			FormulaireTVAView formulaireTVAView = sender as FormulaireTVAView;

			//BeginEdit
			if (e.CurrentValue != null)
			{
				formulaireTVAView.BeginEdit();
				formulaireTVAView.CodeEtatAcompte = e.CurrentValue["Code"].ToString();
				formulaireTVAView.ProprieteEtatAcompte = e.CurrentValue["Propriete"].ToString();
				formulaireTVAView.TypeEditionEtatAcompte = e.CurrentValue["TypeEtat"].ToString();
			}
			else
			{
				formulaireTVAView.BeginEdit();
				formulaireTVAView.CodeEtatAcompte = string.Empty;
				formulaireTVAView.ProprieteEtatAcompte = string.Empty;
				formulaireTVAView.TypeEditionEtatAcompte = string.Empty;
			}
		}

		/// <summary>
		/// Whole-form validation is handed to FormulaireTVAUIRules. It receives both the view and
		/// the entity being updated, and its result is merged into the event's result.
		/// </summary>
		private static void FormulaireTVAViewInstance_Validating(object sender,
		EntityInstancePropertyValidatingEventArgs<FormulaireTVA, FormulaireTVAView> e)
		{
            BusinessResult businessResult = FormulaireTVAUIRules.ControlerFormulaireTVA(e.EntityView, e.EntityView.UpdatingEntity);
            e.BusinessResult.Merge(businessResult);
		}

		/// <summary>
		/// New forms start with EstEnvoye false and three empty lists, so the child list views and
		/// the AddItem order scan never meet a null list.
		/// </summary>
		private static void FormulaireTVAViewInstance_SetDefaultValues(object sender,
		EntityInstancePropertySetDefaultValuesEventArgs<FormulaireTVA, FormulaireTVAView> e)
        {
            e.NewEntity.EstEnvoye = false;
            e.NewEntity.ListeRubriqueFormulaireTVA = new List<RubriqueFormulaireTVA>();
            e.NewEntity.ListeFormulaireAcompteTVA = new List<FormulaireAcompteTVA>();
            e.NewEntity.ListeParamEmplacementDeclarationTVA = new List<ParamEmplacementDeclarationTVA>();
        }
		
		/// <!--UserCode-begin:ViewProperties-->
		[DependOn("IsAdding")]
		public Lanlavik.Rights.RightType EstCodeModifiable
        {
            // Code is editable only while the form is being added. Once it exists, !IsAdding is
            // true, which maps to a read-only right; DependOn refreshes this whenever IsAdding
            // changes.
            get { return RightTypeHelper.ReadOnlyToRightType(!IsAdding); }
        }

		[DependOn("Libelle")]
		public string LibelleNomFormulaire
        {
            // Mirrors Libelle, and DependOn makes bindings refresh when Libelle changes.
            get { return this.Libelle; }
        }

		public string LibelleNomEtatPrincipal
		{
			get { return GetValue(LibelleNomEtatPrincipalProperty); }
			set { SetValue(LibelleNomEtatPrincipalProperty, value); }
		}

		public string LibelleNomEtatAcompte
		{
			get { return GetValue(LibelleNomEtatAcompteProperty); }
			set { SetValue(LibelleNomEtatAcompteProperty, value); }
		}

		[DependOn("AutoriseAcomptes")]
		public Lanlavik.Rights.RightType EstAcomptesModifiables
		{
			get 
			{
				// True leaves the acompte fields editable, and false makes them read-only.
				if (this.AutoriseAcomptes != null)
				{
					return RightTypeHelper.ReadOnlyToRightType(!this.AutoriseAcomptes.Value);
				}
				else
				{
					// Par défaut, on considère que le formulaire des acomptes n'est pas disponible.
					return RightTypeHelper.ReadOnlyToRightType(true);
				}
			}
		}

		/// <summary>
		/// Set by Initialized from the stored strings; a user change here flows back into those
		/// strings through the Changed handler.
		/// </summary>
		public EntityKey EtatEntityKey
		{
			get { return this.GetValue(EtatEntityKeyProperty); }
			set { this.SetValue(EtatEntityKeyProperty, value); }
		}

		public EntityKey EtatAcompteEntityKey
		{
			get { return this.GetValue(EtatAcompteEntityKeyProperty); }
			set { this.SetValue(EtatAcompteEntityKeyProperty, value); }
		}
		public string CodeFormulaire
		{
			get { return GetValue(CodeFormulaireProperty); }
			set { SetValue(CodeFormulaireProperty, value); }
		}
		/// <!--UserCode-end:ViewProperties-->

		public bool? AutoriseAcomptes
		{
			get { return GetValue(AutoriseAcomptesProperty); }
			set { SetValue(AutoriseAcomptesProperty, value); }
		}

		public string Code
		{
			// Input is upper-cased, excludes spaces and is limited to 10 characters by the static
			// constructor, and EstCodeModifiable makes it read-only once the form exists.
			get { return GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}

		public string CodeEtat
		{
			// Written by EtatEntityKeyProperty_Changed and read by Initialized, which builds the
			// main key only when this is not null or white space.
			get { return GetValue(CodeEtatProperty); }
			set { SetValue(CodeEtatProperty, value); }
		}

		public string CodeEtatAcompte
		{
			// Acompte counterpart of CodeEtat, tied to EtatAcompteEntityKey in the same way.
			get { return GetValue(CodeEtatAcompteProperty); }
			set { SetValue(CodeEtatAcompteProperty, value); }
		}

		public DateTime? DateDebutValidite
		{
			get { return GetValue(DateDebutValiditeProperty); }
			set { SetValue(DateDebutValiditeProperty, value); }
		}

		public DateTime? DateFinValidite
		{
			get { return GetValue(DateFinValiditeProperty); }
			set { SetValue(DateFinValiditeProperty, value); }
		}

		public int? Delai1PourDeductionAcompte
		{
			get { return GetValue(Delai1PourDeductionAcompteProperty); }
			set { SetValue(Delai1PourDeductionAcompteProperty, value); }
		}

		public int? Delai2PourDeductionAcompte
		{
			get { return GetValue(Delai2PourDeductionAcompteProperty); }
			set { SetValue(Delai2PourDeductionAcompteProperty, value); }
		}

		public string DonneeMtAcomptes
		{
			get { return GetValue(DonneeMtAcomptesProperty); }
			set { SetValue(DonneeMtAcomptesProperty, value); }
		}

		public string DonneeMtCreditTvaAnterieur
		{
			get { return GetValue(DonneeMtCreditTvaAnterieurProperty); }
			set { SetValue(DonneeMtCreditTvaAnterieurProperty, value); }
		}

		public string DonneeMtRemboursement
		{
			get { return GetValue(DonneeMtRemboursementProperty); }
			set { SetValue(DonneeMtRemboursementProperty, value); }
		}

		public bool? EstEnvoye
		{
			// Defaults to false for new forms via SetDefaultValues.
			get { return GetValue(EstEnvoyeProperty); }
			set { SetValue(EstEnvoyeProperty, value); }
		}

		public string Libelle
		{
			// Limited to 50 characters, and shown again through LibelleNomFormulaire.
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}

		public string ProprieteEtat
		{
			// Holds the ToString text of the key's Propriete component, which Initialized converts
			// back with EnumHelper.GetValueOfEnum<TypePropriete>.
			get { return GetValue(ProprieteEtatProperty); }
			set { SetValue(ProprieteEtatProperty, value); }
		}

		public string ProprieteEtatAcompte
		{
			get { return GetValue(ProprieteEtatAcompteProperty); }
			set { SetValue(ProprieteEtatAcompteProperty, value); }
		}

		public decimal? SeuilPourRemboursement
		{
			// Amount field whose input behaviour is set through ComptaViewHelper in the static
			// constructor.
			get { return GetValue(SeuilPourRemboursementProperty); }
			set { SetValue(SeuilPourRemboursementProperty, value); }
		}

		public string TypeEditionEtat
		{
			// Converted back into the key's TypeEtat component by
			// TypeEtatRules.DonnerValeurEnumTypeEtat.
			get { return GetValue(TypeEditionEtatProperty); }
			set { SetValue(TypeEditionEtatProperty, value); }
		}

		public string TypeEditionEtatAcompte
		{
			// Converted back by EnumHelper.GetValueOfEnum<TypeEtat>, unlike TypeEditionEtat.
			get { return GetValue(TypeEditionEtatAcompteProperty); }
			set { SetValue(TypeEditionEtatAcompteProperty, value); }
		}

		public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier? TypeDossier
		{
			get { return GetValue(TypeDossierProperty); }
			set { SetValue(TypeDossierProperty, value); }
		}

		public string CodeInterne
		{
			get { return GetValue(CodeInterneProperty); }
			set { SetValue(CodeInterneProperty, value); }
		}

		public string CodeInterneRembt
		{
			get { return GetValue(CodeInterneRembtProperty); }
			set { SetValue(CodeInterneRembtProperty, value); }
		}

		public string CodeInterneRembtAcompte
		{
			get { return GetValue(CodeInterneRembtAcompteProperty); }
			set { SetValue(CodeInterneRembtAcompteProperty, value); }
		}

		public string DonneeTVAAntDeduite
		{
			get { return GetValue(DonneeTVAAntDeduiteProperty); }
			set { SetValue(DonneeTVAAntDeduiteProperty, value); }
		}

		public string DonneeMtSommeAjout
		{
			get { return GetValue(DonneeMtSommeAjoutProperty); }
			set { SetValue(DonneeMtSommeAjoutProperty, value); }
		}

		public string DonneeMtTVAAutreDeduire
		{
			get { return GetValue(DonneeMtTVAAutreDeduireProperty); }
			set { SetValue(DonneeMtTVAAutreDeduireProperty, value); }
		}

		public string DonneeSommeAImputer
		{
			get { return GetValue(DonneeSommeAImputerProperty); }
			set { SetValue(DonneeSommeAImputerProperty, value); }
		}

		public string DonneeRembtProvisionnel
		{
			get { return GetValue(DonneeRembtProvisionnelProperty); }
			set { SetValue(DonneeRembtProvisionnelProperty, value); }
		}

		public string DonneeTaxeADAR
		{
			get { return GetValue(DonneeTaxeADARProperty); }
			set { SetValue(DonneeTaxeADARProperty, value); }
		}

		public string DonneeAutresTaxesAssimilees
		{
			get { return GetValue(DonneeAutresTaxesAssimileesProperty); }
			set { SetValue(DonneeAutresTaxesAssimileesProperty, value); }
		}

		public string DonneeExcedentsAcomptes
		{
			get { return GetValue(DonneeExcedentsAcomptesProperty); }
			set { SetValue(DonneeExcedentsAcomptesProperty, value); }
		}

		public string DonneeMontantTVABtoC
		{
			get { return GetValue(DonneeMontantTVABtoCProperty); }
			set { SetValue(DonneeMontantTVABtoCProperty, value); }
		}

		public IList<PeriodiciteTVA> PeriodicitesTVA
		{
			// The generic GetValue and SetValue expose the stored primitive list as an IList of
			// PeriodiciteTVA.
			get { return GetValue<IList<PeriodiciteTVA>>(PeriodicitesTVAProperty); }
			set { SetValue<IList<PeriodiciteTVA>>(PeriodicitesTVAProperty, value); }
		}

		public ListView<ParamEmplacementDeclarationTVAView> ListeParamEmplacementDeclarationTVA
		{
			// The child list views have getters only; rows are added or removed through the
			// ListView, not by replacing it.
			get { return GetValue<ListView<ParamEmplacementDeclarationTVAView>>(ListeParamEmplacementDeclarationTVAProperty); }
		}

		public ListView<RubriqueFormulaireTVAView> ListeRubriqueFormulaireTVA
		{
			get { return GetValue<ListView<RubriqueFormulaireTVAView>>(ListeRubriqueFormulaireTVAProperty); }
		}

		public ListView<FormulaireAcompteTVAView> ListeFormulaireAcompteTVA
		{
			// ContientAcompte searches this view list, and the AddItem handler compares its sender
			// with it, while the order scan reads the entity's list instead.
			get { return GetValue<ListView<FormulaireAcompteTVAView>>(ListeFormulaireAcompteTVAProperty); }
		}
	}
}

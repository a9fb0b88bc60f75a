/*
 * Exposes a DossierControleBrancheFeuilTrvUI entity to the UI and keeps its dependent fields in
 * step. Each field has a static descriptor and an instance property that reads and writes through
 * GetValue/SetValue with that descriptor. Changing TypeFeuil resets ActionFeuilTrv to Aucune.
 * Changing TypeFormeFiltre copies the type into the Criteres view and clears FormeKey, and
 * changing FormeKey copies the chosen form's Code and Propriete into Criteres. The constructor
 * wires these handlers and two lookup Initialize handlers: one narrows the form lookup to the
 * chosen form type, the other gives the form-type lookup an exclusion list taken from
 * FeuilTrvRules.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Editions.Listes;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossier;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossier {
	/// <summary>
	/// Every descriptor below except the instance descriptor is built from a string equal to the
	/// name of the wrapper property that reads it. Renaming a field means changing both the wrapper
	/// and that string, because they are paired only by name. Entity and view types are fixed by
	/// the generic arguments, so each descriptor can be used only with this pair.
	/// </summary>
	public class DossierControleBrancheFeuilTrvUIView : Lanlavik.Windows.Data.EntityViewBase<DossierControleBrancheFeuilTrvUI> {

		#region {Property Definitions}

		/// <summary>
		/// Unlike every other descriptor in this class, it is constructed without a name string and
		/// has no wrapper property here.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView> DossierControleBrancheFeuilTrvUIViewInstance = new EntityInstanceProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView>();

		/// <summary>
		/// Each change of TypeFeuil overwrites this value with FeuilTrvActionDefaut.Aucune through
		/// TypeFeuilProperty_Changed, so a value set before TypeFeuil changes is lost.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut> ActionFeuilTrvProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>("ActionFeuilTrv");

		/// <summary>
		/// A plain string field with no Changed handler; nothing in this class reads or derives it.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.String> CodeFeuilTrvProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.String>("CodeFeuilTrv");

		/// <summary>
		/// A reference descriptor: it carries both the target entity type and its view type, and
		/// its wrapper returns the child view. The wrapper has no setter, so the reference cannot
		/// be replaced through this view, but the TypeFormeFiltre and FormeKey handlers edit the
		/// fields of the child it returns.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView> CriteresProperty = new EntityReferenceProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView>("Criteres");

		/// <summary>
		/// Nullable, so null is a valid stored value distinct from any integer.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Int32>> DomaineIdProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Int32>>("DomaineId");

		/// <summary>
		/// Declared as a non-nullable Guid, unlike IdFonctionnelFeuilTrv and
		/// IdFonctionnelPrecedent, so null cannot be used here to mean absent.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid> DossierIdProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid>("DossierId");

		/// <summary>
		/// This flag and the seven after it are nullable booleans, so each has three states: true,
		/// false or null. Code that reads them must decide what null means, for example by testing
		/// == true rather than using the value directly.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>> EstActifActuAutoProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>>("EstActifActuAuto");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>> EstActifEcraserLibActuProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>>("EstActifEcraserLibActu");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>> EstActifImportBalanceApresActuProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>>("EstActifImportBalanceApresActu");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>> EstActifImportBalanceAvantActuProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>>("EstActifImportBalanceAvantActu");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>> EstActifImportGLAutoProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>>("EstActifImportGLAuto");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>> EstNonImprimableProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>>("EstNonImprimable");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>> EstSpecifiqueDossierProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>>("EstSpecifiqueDossier");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>> EstSpecifiquePeriodeProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Boolean>>("EstSpecifiquePeriode");

		/// <summary>
		/// Holds the key of the selected form. Its Changed handler reads the entries named "Code"
		/// and "Propriete" from the key, and its lookup gets an Initialize handler in the
		/// constructor. TypeFormeFiltreProperty_Changed sets it back to null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Data.EntityKey> FormeKeyProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Data.EntityKey>("FormeKey");

		/// <summary>
		/// IdFonctionnel, IdFonctionnelChapitre, IdFonctionnelCycle and IdFonctionnelParent are
		/// non-nullable Guids. IdFonctionnelFeuilTrv and IdFonctionnelPrecedent are nullable, so
		/// only those two can record that no value is set.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid> IdFonctionnelProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid>("IdFonctionnel");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid> IdFonctionnelChapitreProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid>("IdFonctionnelChapitre");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid> IdFonctionnelCycleProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid>("IdFonctionnelCycle");

		/// <summary>
		/// Nullable Guid: null is allowed here, unlike the chapter, cycle and parent identifiers.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Guid>> IdFonctionnelFeuilTrvProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Guid>>("IdFonctionnelFeuilTrv");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid> IdFonctionnelParentProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid>("IdFonctionnelParent");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Guid>> IdFonctionnelPrecedentProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<System.Guid>>("IdFonctionnelPrecedent");

		/// <summary>
		/// Kept as its own descriptor, separate from the IdFonctionnel group, as a non-nullable
		/// Guid.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid> IdTechniqueProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid>("IdTechnique");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.String> LibelleProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.String>("Libelle");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid> PerimetreIdProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid>("PerimetreId");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid> PeriodeIdProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Guid>("PeriodeId");

		/// <summary>
		/// Second reference descriptor, built like CriteresProperty. Its wrapper is also read-only,
		/// and no handler in this class touches it.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView> TableurProperty = new EntityReferenceProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView>("Tableur");

		/// <summary>
		/// Its Changed handler resets ActionFeuilTrv on every change, which is why ActionFeuilTrv
		/// depends on the order in which the two are assigned.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv> TypeFeuilProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>("TypeFeuil");

		/// <summary>
		/// Nullable: null means no form type is chosen. This value drives both lookups. Its
		/// descriptor keys the form-type lookup's Initialize event, and the form lookup's
		/// Initialize handler reads the value to narrow the list.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>> TypeFormeFiltreProperty = new EntityValueProperty<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>>("TypeFormeFiltre");
	
		#endregion {Property Definitions}

		#region {Properties}

		/// <summary>
		/// When both this and TypeFeuil are assigned, set TypeFeuil first. Otherwise its Changed
		/// handler replaces the value written here with Aucune.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut ActionFeuilTrv
		{
			get { return GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>(ActionFeuilTrvProperty); }
			set { SetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut>(ActionFeuilTrvProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeFeuilTrv
		{
			get { return GetValue<System.String>(CodeFeuilTrvProperty); }
			set { SetValue<System.String>(CodeFeuilTrvProperty, value); }
		}

		/// <summary>
		/// Read-only. The TypeFormeFiltre and FormeKey handlers call BeginEdit on the view returned
		/// here and write its CForme fields without a null check, so this must return a view before
		/// either of those properties is changed.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvPerioBrancheFeuilTrvCriteresView Criteres
		{
			get { return GetValue<ProgTrvPerioBrancheFeuilTrvCriteresView>(CriteresProperty); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> DomaineId
		{
			get { return GetValue<System.Nullable<System.Int32>>(DomaineIdProperty); }
			set { SetValue<System.Nullable<System.Int32>>(DomaineIdProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get { return GetValue<System.Guid>(DossierIdProperty); }
			set { SetValue<System.Guid>(DossierIdProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstActifActuAuto
		{
			get { return GetValue<System.Nullable<System.Boolean>>(EstActifActuAutoProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(EstActifActuAutoProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstActifEcraserLibActu
		{
			get { return GetValue<System.Nullable<System.Boolean>>(EstActifEcraserLibActuProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(EstActifEcraserLibActuProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstActifImportBalanceApresActu
		{
			get { return GetValue<System.Nullable<System.Boolean>>(EstActifImportBalanceApresActuProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(EstActifImportBalanceApresActuProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstActifImportBalanceAvantActu
		{
			get { return GetValue<System.Nullable<System.Boolean>>(EstActifImportBalanceAvantActuProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(EstActifImportBalanceAvantActuProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstActifImportGLAuto
		{
			get { return GetValue<System.Nullable<System.Boolean>>(EstActifImportGLAutoProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(EstActifImportGLAutoProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstNonImprimable
		{
			get { return GetValue<System.Nullable<System.Boolean>>(EstNonImprimableProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(EstNonImprimableProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstSpecifiqueDossier
		{
			get { return GetValue<System.Nullable<System.Boolean>>(EstSpecifiqueDossierProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(EstSpecifiqueDossierProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstSpecifiquePeriode
		{
			get { return GetValue<System.Nullable<System.Boolean>>(EstSpecifiquePeriodeProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(EstSpecifiquePeriodeProperty, value); }
		}

		/// <summary>
		/// Writing a new key runs FormeKeyProperty_Changed through the subscription made in the
		/// constructor, and that handler updates CFormeCode and CFormePropriete on Criteres.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Data.EntityKey FormeKey
		{
			get { return GetValue<Lanlavik.Data.EntityKey>(FormeKeyProperty); }
			set { SetValue<Lanlavik.Data.EntityKey>(FormeKeyProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdFonctionnel
		{
			get { return GetValue<System.Guid>(IdFonctionnelProperty); }
			set { SetValue<System.Guid>(IdFonctionnelProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdFonctionnelChapitre
		{
			get { return GetValue<System.Guid>(IdFonctionnelChapitreProperty); }
			set { SetValue<System.Guid>(IdFonctionnelChapitreProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdFonctionnelCycle
		{
			get { return GetValue<System.Guid>(IdFonctionnelCycleProperty); }
			set { SetValue<System.Guid>(IdFonctionnelCycleProperty, value); }
		}

		/// <summary>
		/// Nullable, unlike IdFonctionnel and the chapter, cycle and parent identifiers.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> IdFonctionnelFeuilTrv
		{
			get { return GetValue<System.Nullable<System.Guid>>(IdFonctionnelFeuilTrvProperty); }
			set { SetValue<System.Nullable<System.Guid>>(IdFonctionnelFeuilTrvProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdFonctionnelParent
		{
			get { return GetValue<System.Guid>(IdFonctionnelParentProperty); }
			set { SetValue<System.Guid>(IdFonctionnelParentProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> IdFonctionnelPrecedent
		{
			get { return GetValue<System.Nullable<System.Guid>>(IdFonctionnelPrecedentProperty); }
			set { SetValue<System.Nullable<System.Guid>>(IdFonctionnelPrecedentProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdTechnique
		{
			get { return GetValue<System.Guid>(IdTechniqueProperty); }
			set { SetValue<System.Guid>(IdTechniqueProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Libelle
		{
			get { return GetValue<System.String>(LibelleProperty); }
			set { SetValue<System.String>(LibelleProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreId
		{
			get { return GetValue<System.Guid>(PerimetreIdProperty); }
			set { SetValue<System.Guid>(PerimetreIdProperty, value); }
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PeriodeId
		{
			get { return GetValue<System.Guid>(PeriodeIdProperty); }
			set { SetValue<System.Guid>(PeriodeIdProperty, value); }
		}

		/// <summary>
		/// Read-only child view, returned by the same GetValue path as Criteres.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ProgTrvPerioBrancheFeuilTrvTableurView Tableur
		{
			get { return GetValue<ProgTrvPerioBrancheFeuilTrvTableurView>(TableurProperty); }
		}

		/// <summary>
		/// Writing a new type runs TypeFeuilProperty_Changed, which resets ActionFeuilTrv to
		/// Aucune.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv TypeFeuil
		{
			get { return GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>(TypeFeuilProperty); }
			set { SetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>(TypeFeuilProperty, value); }
		}

		/// <summary>
		/// Writing a new type runs TypeFormeFiltreProperty_Changed, which clears FormeKey. Set this
		/// before FormeKey, or the selected form is discarded right after it is chosen.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> TypeFormeFiltre
		{
			get { return GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>>(TypeFormeFiltreProperty); }
			set { SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>>(TypeFormeFiltreProperty, value); }
		}

		#endregion {Properties}

		#region {Constructors}
	
		/// <summary>
		/// Static handler shared by all views; the view whose filter changed is reached through
		/// e.EntityView. The -= followed by += on that view's form-lookup handler leaves a view
		/// that was already subscribed with the same number of subscriptions. A view that was not
		/// subscribed gains one. Either way, the next form lookup is narrowed with the new type.
		/// </summary>
		private static void TypeFormeFiltreProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>> e)
		{
			CFormeLookupModule.LookupEvents[FormeKeyProperty].Initialize -= new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Editions.CFormeFiltre>>(e.EntityView.LookupEventsManagerForm_Initialize);
			CFormeLookupModule.LookupEvents[FormeKeyProperty].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Editions.CFormeFiltre>>(e.EntityView.LookupEventsManagerForm_Initialize);
			// Opens an edit on Criteres before its CFormeTypeEdition field is written.
			e.EntityView.Criteres.BeginEdit();
			// Nullable ToString returns an empty string when there is no value, so clearing the
			// filter stores "" here. Otherwise it stores the name of the chosen TypeForme member.
			e.EntityView.Criteres.CFormeTypeEdition = e.EntityView.TypeFormeFiltre.ToString();
			// A form chosen under the previous type may not match the new one, so the key is
			// cleared. The guard skips the write when the key is already null. With a null key,
			// the else branch of FormeKeyProperty_Changed empties CFormeCode.
			if (e.EntityView.FormeKey != null)
			{
				e.EntityView.FormeKey = null;
			}
		}
		/// <summary>
		/// Static handler. e.CurrentValue is the new key, and its named entries are copied into
		/// Criteres as text.
		/// </summary>
		private static void FormeKeyProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Data.EntityKey> e)
		{
			// Quand on change le key de la forme on remet a jour le code et la propriete de 
			// la forme pour pouvoir filtrer dessus
			if (e.CurrentValue != null)
			{
				// BeginEdit is called only on this non-null branch. The null branch below writes
				// CFormeCode without it.
				e.EntityView.Criteres.BeginEdit();
				// A key with no "Code" entry yields an empty string, so this branch never leaves
				// CFormeCode null.
				if (e.CurrentValue["Code"] == null)
				{
				   e.EntityView.Criteres.CFormeCode = string.Empty;
				}
				else
				{
				   e.EntityView.Criteres.CFormeCode = e.CurrentValue["Code"].ToString();
				}
				if (e.CurrentValue["Propriete"] == null)
				{
					// With no "Propriete" entry, the default TypePropriete member is used as a
					// fallback. It is lower-cased the same way, so CFormePropriete always receives
					// a lower-case name on this branch.
					e.EntityView.Criteres.CFormePropriete = default(TypePropriete).ToString().ToLower(CultureInfo.CurrentCulture);
				}
				else
				{
					// Lower-cased with the current culture. For example, an entry whose text is
					// "ABC" is stored as "abc", so the filter compares against a single casing.
					e.EntityView.Criteres.CFormePropriete = e.CurrentValue["Propriete"].ToString().ToLower(CultureInfo.CurrentCulture);
				}
			}
			else
			{
				// A null key empties only CFormeCode. CFormePropriete keeps whatever value it last
				// received.
				e.EntityView.Criteres.CFormeCode = string.Empty;
			}
		}
		/// <summary>
		/// Instance handler run when the form lookup initializes. It narrows the lookup with this
		/// view's own TypeFormeFiltre, which is why it is attached per view rather than as a static
		/// handler.
		/// </summary>
		private void LookupEventsManagerForm_Initialize(object sender, InitializeLookupModuleEventArgs<CFormeFiltre> e)
		{
			// This list holds at most one element: the single chosen form type.
			List<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> typeFormes = new List<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>();
			// Value requires TypeFormeFiltre to be set. When it is null, reading Value throws
			// InvalidOperationException, so the list is only narrowed once a form type has been chosen.
			if (TypeFormeFiltre.HasValue)
			{
				typeFormes.Add(TypeFormeFiltre.Value);
				// Replaces any ListeTypeForme the params already held, so the lookup offers forms
				// of exactly one type. For example, with TypeFormeFiltre set to a member X, the
				// list is [X].
				e.Params.ListeTypeForme = typeFormes;
			}
		}
	
		/// <summary>
		/// The Changed events belong to static descriptors shared by every view, and the handlers
		/// are static too. Removing each handler before adding it keeps one subscription per event
		/// however many views are constructed. Each handler then finds the affected view through
		/// e.EntityView.
		/// </summary>
		public DossierControleBrancheFeuilTrvUIView() {
	
			// Handle subscription to Changed event for input property TypeFeuil
			TypeFeuilProperty.Changed -= new System.EventHandler<UpdatablePropertyChangedEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>>(TypeFeuilProperty_Changed);
			TypeFeuilProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv>>(TypeFeuilProperty_Changed);
			// Handle subscription to Changed event for input property FormeKey
			FormeKeyProperty.Changed -= new System.EventHandler<UpdatablePropertyChangedEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Data.EntityKey>>(FormeKeyProperty_Changed);
			FormeKeyProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Data.EntityKey>>(FormeKeyProperty_Changed);
			// Handle subscription to Changed event for input property TypeFormeFiltre
			TypeFormeFiltreProperty.Changed -= new System.EventHandler<UpdatablePropertyChangedEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>>>(TypeFormeFiltreProperty_Changed);
			TypeFormeFiltreProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>>>(TypeFormeFiltreProperty_Changed);
	
			// Handle subscription to Initialize event for lookups of input property FormeKey
			CFormeLookupModule.LookupEvents[FormeKeyProperty].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Editions.CFormeFiltre>>(LookupEventsManagerForm_Initialize);
			// These two lookup subscriptions use instance handlers and only +=, so each
			// constructed view adds its own handler. The form-lookup subscription above is the one
			// TypeFormeFiltreProperty_Changed later removes and re-adds for the view concerned.
			TypeFormeLookupModule.LookupEvents[TypeFormeFiltreProperty].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Editions.Listes.TypeFormeLookupParams>>(InfoVersionFeuilTrvEditionView_Initialize);
	
		}
	
		#endregion {Constructors}

		//Section TypeFeuil
		private static void TypeFeuilProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DossierControleBrancheFeuilTrvUI, DossierControleBrancheFeuilTrvUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv> e)
		{
			// Initialisation de l'action feuil trv
			e.EntityView.ActionFeuilTrv = Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.FeuilTrvActionDefaut.Aucune;
		}
	
		/// <summary>
		/// Instance handler run when the form-type lookup initializes. It sets only
		/// ListeTypeFormeExclu, never ListeTypeForme, and reads no field of this view, so every
		/// view gets the same exclusion list.
		/// </summary>
		private void InfoVersionFeuilTrvEditionView_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Editions.Listes.TypeFormeLookupParams> e)
		{
			// The list is fetched from FeuilTrvRules on each initialization rather than cached, so
			// every lookup opening gets a fresh result.
			e.Params.ListeTypeFormeExclu = Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilTrvRules.ObtenirListeTypeFormeExclu();
		}
	}
}

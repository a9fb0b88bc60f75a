/*
 * Adds to ParametreActualisationView the values it shows for a ParametreActualisation entity: a
 * code, a nullable order, a label, a ParametreActualisationConcept enum value and a read-only link
 * to the entity's category, shown as a ParametreActualisationCategorieView. The value properties
 * pass through the base GetValue and SetValue, keyed by static descriptors. The category goes
 * through an EntityReferenceProperty, which pairs the referenced entity type with its view type.
 * The instance descriptor declared here is the one whose Initialized event the static constructor
 * subscribes to, so that EstSelectionne is cleared when initialization is cancelled.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	public partial class ParametreActualisationView
	{
		/// <summary>
		/// Static descriptor for the whole view. C# runs static field initializers before the
		/// static constructor body, so this field is already set when the constructor attaches
		/// ParametreActualisationViewInstance_Initialized to its Initialized event.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView> ParametreActualisationViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView>();

		/// <summary>
		/// Code string stored under CodeProperty through the base class; this class keeps no
		/// backing field for it.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return base.GetValue<string>(CodeProperty);
			}
			set
			{
				base.SetValue<string>(CodeProperty, value);
			}
		}

		/// <summary>
		/// Has the same name and value type as the category view's CodeProperty, but is typed on
		/// ParametreActualisation and this view, so the two are separate static fields.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, string>("Code");

		/// <summary>
		/// Nullable order. Null is accepted and returned just like any int.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Ordre
		{
			get
			{
				return base.GetValue<int?>(OrdreProperty);
			}
			set
			{
				base.SetValue<int?>(OrdreProperty, value);
			}
		}

		/// <summary>
		/// The int? type argument matches the one Ordre passes to GetValue and SetValue.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, int?> OrdreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, int?>("Ordre");

		/// <summary>
		/// Label text, stored under LibelleProperty.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return base.GetValue<string>(LibelleProperty);
			}
			set
			{
				base.SetValue<string>(LibelleProperty, value);
			}
		}

		/// <summary>
		/// Descriptor built from the name "Libelle" for string values.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, string>("Libelle");

		/// <summary>
		/// A non-nullable enum, unlike Ordre, so the concept has no null state. Its type comes from
		/// the Enumerations namespace.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept ParametreActualisationConcept
		{
			get
			{
				return base.GetValue<global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>(ParametreActualisationConceptProperty);
			}
			set
			{
				base.SetValue<global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>(ParametreActualisationConceptProperty, value);
			}
		}

		/// <summary>
		/// Value descriptor whose third type argument is the enum itself, matching the property's
		/// GetValue and SetValue calls.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept> ParametreActualisationConceptProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>("ParametreActualisationConcept");

		/// <summary>
		/// Getter only: the linked category comes back as a ParametreActualisationCategorieView
		/// rather than the bare entity. Nothing in this class assigns it through a setter.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView ParametreActualisationCategorie
		{
			get
			{
				return base.GetValue<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView>(ParametreActualisationCategorieProperty);
			}
		}

		/// <summary>
		/// Reference descriptor with four type arguments: this entity and view, then the referenced
		/// ParametreActualisationCategorie entity and its view. The getter asks GetValue for that
		/// last view type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView> ParametreActualisationCategorieProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView>("ParametreActualisationCategorie");
	}
}

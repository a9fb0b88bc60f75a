/*
 * Wraps a ParametreActualisationCategorie entity in a view with three editable values: a string
 * code, a nullable integer order and a string label. None of these properties has a field of its
 * own. Each getter and setter goes through the base class GetValue and SetValue, keyed by a static
 * descriptor built from the property's name string. All descriptors are static, so every view of
 * this type shares them. ParametreActualisationView reaches this view through its read-only
 * ParametreActualisationCategorie reference.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	/// <summary>
	/// The generic argument binds the view to ParametreActualisationCategorie, so the base GetValue
	/// and SetValue work against that entity type.
	/// </summary>
	public class ParametreActualisationCategorieView : Lanlavik.Windows.Data.EntityViewBase<ParametreActualisationCategorie>
	{
		/// <summary>
		/// Static descriptor for the view instance as a whole, typed by the entity and this view.
		/// ParametreActualisationView uses the Initialized event of its own counterpart to clear
		/// its selection flag on cancel.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView> ParametreActualisationCategorieViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView>();

		/// <summary>
		/// Reads and writes go through CodeProperty, so the value is whatever the base class keeps
		/// for that descriptor, not a field of this object.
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
		/// Built from the name "Code" with string as its value type, the same type the property
		/// passes to GetValue and SetValue.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView, string>("Code");

		/// <summary>
		/// Typed int?, so null passes through SetValue and GetValue just like a number. Code that
		/// orders categories by this value has to decide where null entries go.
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
		/// Its third type argument, int?, matches the type Ordre uses in its GetValue and SetValue
		/// calls.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView, int?> OrdreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView, int?>("Ordre");

		/// <summary>
		/// Label text, read and written through LibelleProperty in the same way as Code.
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
		/// Built from the name "Libelle" for string values. All three value descriptors share the
		/// same entity and view type arguments.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisationCategorie, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationCategorieView, string>("Libelle");
	}
}

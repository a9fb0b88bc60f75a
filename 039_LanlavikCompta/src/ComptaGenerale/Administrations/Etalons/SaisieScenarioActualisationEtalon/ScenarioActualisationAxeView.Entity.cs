/*
 * Wraps a ScenarioActualisationAxe entity in a view with a string code, a three-state
 * EstMajActivite flag and ListeScenarioActualisationActiviteCode, a list of strings. No property
 * stores a value itself: getters and setters go through the base GetValue and SetValue, keyed by
 * static descriptors named after each property. The list uses an EntityListPrimitiveProperty
 * instead of a value descriptor. Its element type, string, is given on the descriptor, while the
 * property itself carries IList<string>.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	/// <summary>
	/// Declared without partial, so this class body holds every member the type adds to
	/// EntityViewBase&lt;ScenarioActualisationAxe&gt;.
	/// </summary>
	public class ScenarioActualisationAxeView : Lanlavik.Windows.Data.EntityViewBase<ScenarioActualisationAxe>
	{
		/// <summary>
		/// Static instance descriptor, shared by every ScenarioActualisationAxeView.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationAxe, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationAxeView> ScenarioActualisationAxeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationAxe, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationAxeView>();

		/// <summary>
		/// Code string, read and written through CodeProperty.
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

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationAxe, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationAxeView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationAxe, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationAxeView, string>("Code");

		/// <summary>
		/// Nullable bool with three states: true, false or null. Null is distinct from false, so a
		/// test on this value has to handle it separately.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstMajActivite
		{
			get
			{
				return base.GetValue<bool?>(EstMajActiviteProperty);
			}
			set
			{
				base.SetValue<bool?>(EstMajActiviteProperty, value);
			}
		}

		/// <summary>
		/// Descriptor typed bool? to match EstMajActivite.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationAxe, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationAxeView, bool?> EstMajActiviteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationAxe, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationAxeView, bool?>("EstMajActivite");

		/// <summary>
		/// The setter replaces the whole list through SetValue. Adding or removing items on the
		/// list returned by the getter changes that list object directly and never calls SetValue.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Collections.Generic.IList<string> ListeScenarioActualisationActiviteCode
		{
			get
			{
				return base.GetValue<global::System.Collections.Generic.IList<string>>(ListeScenarioActualisationActiviteCodeProperty);
			}
			set
			{
				base.SetValue<global::System.Collections.Generic.IList<string>>(ListeScenarioActualisationActiviteCodeProperty, value);
			}
		}

		/// <summary>
		/// Primitive list descriptor built from the name "ListeScenarioActualisationActiviteCode".
		/// Its last type argument is the element type string, while the property works with
		/// IList&lt;string&gt;.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationAxe, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationAxeView, string> ListeScenarioActualisationActiviteCodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationAxe, global::Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationAxeView, string>("ListeScenarioActualisationActiviteCode");
	}
}

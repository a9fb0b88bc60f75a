using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	/// <summary>
	/// Vue de <see cref="ScenarioActualisationCategorieUI" />
	/// </summary>
	public class ScenarioActualisationCategorieUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI>
	{
		#region [Properties].

		/// <summary>
		/// Gets or sets the EstSelectionne.
		/// </summary>
		public bool EstSelectionne
		{
			get
			{
				return this.GetValue<bool>(EstSelectionneProperty);
			}
			set
			{
				this.SetValue<bool>(EstSelectionneProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the Code.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue<string>(CodeProperty);
			}
			set
			{
				this.SetValue<string>(CodeProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the Libelle.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue<string>(LibelleProperty);
			}
			set
			{
				this.SetValue<string>(LibelleProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the NomIcone.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomIcone
		{
			get
			{
				return this.GetValue<string>(NomIconeProperty);
			}
			set
			{
				this.SetValue<string>(NomIconeProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the ConceptActualisationType.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept ConceptActualisationType
		{
			get
			{
				return this.GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>(ConceptActualisationTypeProperty);
			}
			set
			{
				this.SetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>(ConceptActualisationTypeProperty, value);
			}
		}

		#endregion [Properties].

		#region [Constructors].

		/// <summary>
		/// Initializes a new instance of the <see cref="ScenarioActualisationCategorieUIView" /> class.
		/// </summary>
		public ScenarioActualisationCategorieUIView()
		{
		}

		#endregion [Constructors].

		#region [Fields].

		/// <summary>
		/// The EstSelectionne property.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI>.ViewValueProperty<ScenarioActualisationCategorieUIView, bool> EstSelectionneProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI>.ViewValueProperty<ScenarioActualisationCategorieUIView, bool>("EstSelectionne", false, ViewPropertyOptions.None);

		#endregion [Fields].

		#region [View Instance Property].

		/// <summary>
		/// The EntityInstance property instance.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView> ScenarioActualisationCategorieUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView>();

		/// <summary>
		/// The Code property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView, string>("Code");

		/// <summary>
		/// The Libelle property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView, string>("Libelle");

		/// <summary>
		/// The NomIcone property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView, string> NomIconeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView, string>("NomIcone");

		/// <summary>
		/// The ConceptActualisationType property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept> ConceptActualisationTypeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCategorieUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCategorieUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>("ConceptActualisationType");

		#endregion [View Instance Property].
	}
}

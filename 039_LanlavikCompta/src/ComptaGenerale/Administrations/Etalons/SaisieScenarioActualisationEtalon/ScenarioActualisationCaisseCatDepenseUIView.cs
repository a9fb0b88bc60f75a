using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	/// <summary>
	/// Vue de <see cref="ScenarioActualisationCaisseCatDepenseUI" />
	/// </summary>
	public class ScenarioActualisationCaisseCatDepenseUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI>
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
		/// Gets or sets the NoCompte.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NoCompte
		{
			get
			{
				return this.GetValue<string>(NoCompteProperty);
			}
			set
			{
				this.SetValue<string>(NoCompteProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the CodeTva.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeTva
		{
			get
			{
				return this.GetValue<string>(CodeTvaProperty);
			}
			set
			{
				this.SetValue<string>(CodeTvaProperty, value);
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
		/// Initializes a new instance of the <see cref="ScenarioActualisationCaisseCatDepenseUIView" /> class.
		/// </summary>
		public ScenarioActualisationCaisseCatDepenseUIView()
		{
		}

		#endregion [Constructors].

		#region [Fields].

		/// <summary>
		/// The EstSelectionne property.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI>.ViewValueProperty<ScenarioActualisationCaisseCatDepenseUIView, bool> EstSelectionneProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI>.ViewValueProperty<ScenarioActualisationCaisseCatDepenseUIView, bool>("EstSelectionne");

		#endregion [Fields].

		#region [View Instance Property].

		/// <summary>
		/// The EntityInstance property instance.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView> ScenarioActualisationCaisseCatDepenseUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView>();

		/// <summary>
		/// The Code property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, string>("Code");

		/// <summary>
		/// The Libelle property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, string>("Libelle");

		/// <summary>
		/// The NoCompte property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, string> NoCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, string>("NoCompte");

		/// <summary>
		/// The CodeTva property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, string> CodeTvaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, string>("CodeTva");

		/// <summary>
		/// The ConceptActualisationType property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept> ConceptActualisationTypeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCaisseCatDepenseUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ScenarioActualisationCaisseCatDepenseUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept>("ConceptActualisationType");

		#endregion [View Instance Property].
	}
}

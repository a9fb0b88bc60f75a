// -- FILE ------------------------------------------------------------------------
// name       : ParamVersionEtatView.cs
// purpose    : Interface utilisateur pour l'entité 'ParamVersionEtat'.
// -------------------------------------------------------------------------------
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat
{
	using System.CodeDom.Compiler;


	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Input;
	using Lanlavik.Windows.Lookups;



    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;

	/// <summary>
	/// Interface utilisateur pour l'entité 'ParamVersionEtat'.
	/// </summary>
	public class ParamVersionEtatView : GeVersionBaseView<ParamVersionEtat>
	{

		/// <summary>
		/// Vue de l'instance courante de l'entité.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamVersionEtat, ParamVersionEtatView> ParamVersionEtatViewInstance = new EntityInstanceProperty<ParamVersionEtat, ParamVersionEtatView>();

		/// <summary>
		/// Définition de la propriété d'interface utilisateur de l'attribut : 'CaracteristiqueDomaineId'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamVersionEtat, ParamVersionEtatView, System.Guid> CaracteristiqueDomaineIdProperty = new EntityValueProperty<ParamVersionEtat, ParamVersionEtatView, System.Guid>("CaracteristiqueDomaineId");

		/// <summary>
		/// Définition de la propriété d'interface utilisateur de la liste : 'CaracteristiqueEtat'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> CaracteristiqueEtatProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("CaracteristiqueEtat");

		/// <summary>
		/// Définition de la propriété d'interface utilisateur de la liste : 'GenerationEtat'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> GenerationEtatProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("GenerationEtat");

		/// <summary>
		/// Définition de la propriété d'interface utilisateur de la liste : 'ListeConditionVisibiliteStandard'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> ListeConditionVisibiliteStandardProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>("ListeConditionVisibiliteStandard");

		/// <summary>
		/// Définition de la propriété d'interface utilisateur de la liste : 'ListeConditionVisibiliteDomaine'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> ListeConditionVisibiliteDomaineProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>("ListeConditionVisibiliteDomaine");

		/// <summary>
		/// Définition de la propriété d'interface utilisateur de la liste : 'ListeEtatForme'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, EtatForme, EtatFormeView> ListeEtatFormeProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, EtatForme, EtatFormeView>("ListeEtatForme");


		public string NoVersionModele { get; set; }

		/// <summary>
		/// Accesseur de la valeur de l'attribut : 'CaracteristiqueDomaineId'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CaracteristiqueDomaineId
        {
	        get { return this.GetValue(ParamVersionEtatView.CaracteristiqueDomaineIdProperty); }
            set { this.SetValue(ParamVersionEtatView.CaracteristiqueDomaineIdProperty, value); }
        }

		/// <summary>
		/// Récupération de la vue de la collection des références de l'association : 'CaracteristiqueEtat'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamCaracteristiqueEtatView> CaracteristiqueEtat
        {
	        get { return this.GetValue(ParamVersionEtatView.CaracteristiqueEtatProperty); }
        }

		/// <summary>
		/// Récupération de la vue de la collection des références de l'association : 'GenerationEtat'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamCaracteristiqueEtatView> GenerationEtat
        {
	        get { return this.GetValue(ParamVersionEtatView.GenerationEtatProperty); }
        }

		/// <summary>
		/// Récupération de la vue de la collection des références de l'association : 'ListeConditionVisibiliteStandard'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<FilterElementView> ListeConditionVisibiliteStandard
        {
	        get { return this.GetValue(ParamVersionEtatView.ListeConditionVisibiliteStandardProperty); }
        }

		/// <summary>
		/// Récupération de la vue de la collection des références de l'association : 'ListeConditionVisibiliteDomaine'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<FilterElementView> ListeConditionVisibiliteDomaine
        {
	        get { return this.GetValue(ParamVersionEtatView.ListeConditionVisibiliteDomaineProperty); }
        }

		/// <summary>
		/// Récupération de la vue de la collection des références de l'association : 'ListeEtatForme'.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<EtatFormeView> ListeEtatForme
        {
	        get { return this.GetValue(ParamVersionEtatView.ListeEtatFormeProperty); }
        }

	}
}

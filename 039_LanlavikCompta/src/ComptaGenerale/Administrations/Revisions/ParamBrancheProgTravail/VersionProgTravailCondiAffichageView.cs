using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Windows = Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
    /// <summary>
    /// Représente une vue sur l'entité <see cref="VersionProgTravailCondiAffichage"/>.
    /// </summary>
    /// <remarks>
    /// Ce fichier de définition contient des éléments de code régénérés automatiquement.
    /// Ne pas effectuer de modifications manuelles dans ce fichier : le code généré est susceptible d'être entièrement remplacé.
    /// Pour ajouter des fonctionnalités ou personnaliser le code, veuillez modifier ou étendre le fichier source de cette classe généré par l'outil.
    /// </remarks>
    public class VersionProgTravailCondiAffichageView : EntityViewBase<VersionProgTravailCondiAffichage>
    {
		
        /// <summary>
        /// Instance of <see cref="VersionProgTravailCondiAffichageView"/> observable.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView> VersionProgTravailCondiAffichageViewInstance = new EntityInstanceProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView>();
		
        /// <summary>
        /// Descriptor of the property <see cref="VersionProgTravailCondiAffichageView.AssistantCondition"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string> AssistantConditionProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string>("AssistantCondition");
		
        /// <summary>
        /// Descriptor of the property <see cref="VersionProgTravailCondiAffichageView.FormuleCondition"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string> FormuleConditionProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string>("FormuleCondition");
		
        /// <summary>
        /// Descriptor of the property <see cref="VersionProgTravailCondiAffichageView.OperateurAssistantFormule"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> OperateurAssistantFormuleProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("OperateurAssistantFormule");
		
        /// <summary>
        /// Descriptor of the property <see cref="VersionProgTravailCondiAffichageView.PossedeAssistant"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> PossedeAssistantProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("PossedeAssistant");
		
        /// <summary>
        /// Descriptor of the property <see cref="VersionProgTravailCondiAffichageView.PossedeCritereNonIndiv"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> PossedeCritereNonIndivProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("PossedeCritereNonIndiv");
		
        /// <summary>
        /// Descriptor of the property <see cref="VersionProgTravailCondiAffichageView.PossedeFormule"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> PossedeFormuleProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("PossedeFormule");
		
        /// <summary>
        /// Descriptor of the property <see cref="VersionProgTravailCondiAffichageView.PossedeVariableDico"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> PossedeVariableDicoProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("PossedeVariableDico");
		
        /// <summary>
        /// Gets or sets the value of <see cref="VersionProgTravailCondiAffichageView.AssistantCondition"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string AssistantCondition
        {
			get
			{
				return this.GetValue(AssistantConditionProperty);
			}
			set
			{
				this.SetValue(AssistantConditionProperty, value);
			}
        }
		
        /// <summary>
        /// Gets or sets the value of <see cref="VersionProgTravailCondiAffichageView.FormuleCondition"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormuleCondition
        {
			get
			{
				return this.GetValue(FormuleConditionProperty);
			}
			set
			{
				this.SetValue(FormuleConditionProperty, value);
			}
        }
		
        /// <summary>
        /// Gets or sets the value of <see cref="VersionProgTravailCondiAffichageView.OperateurAssistantFormule"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? OperateurAssistantFormule
        {
			get
			{
				return this.GetValue(OperateurAssistantFormuleProperty);
			}
			set
			{
				this.SetValue(OperateurAssistantFormuleProperty, value);
			}
        }
		
        /// <summary>
        /// Gets or sets the value of <see cref="VersionProgTravailCondiAffichageView.PossedeAssistant"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeAssistant
        {
			get
			{
				return this.GetValue(PossedeAssistantProperty);
			}
			set
			{
				this.SetValue(PossedeAssistantProperty, value);
			}
        }
		
        /// <summary>
        /// Gets or sets the value of <see cref="VersionProgTravailCondiAffichageView.PossedeCritereNonIndiv"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeCritereNonIndiv
        {
			get
			{
				return this.GetValue(PossedeCritereNonIndivProperty);
			}
			set
			{
				this.SetValue(PossedeCritereNonIndivProperty, value);
			}
        }
		
        /// <summary>
        /// Gets or sets the value of <see cref="VersionProgTravailCondiAffichageView.PossedeFormule"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeFormule
        {
			get
			{
				return this.GetValue(PossedeFormuleProperty);
			}
			set
			{
				this.SetValue(PossedeFormuleProperty, value);
			}
        }
		
        /// <summary>
        /// Gets or sets the value of <see cref="VersionProgTravailCondiAffichageView.PossedeVariableDico"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeVariableDico
        {
			get
			{
				return this.GetValue(PossedeVariableDicoProperty);
			}
			set
			{
				this.SetValue(PossedeVariableDicoProperty, value);
			}
        }
    }
}

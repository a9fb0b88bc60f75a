using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
	public class VersionProgTravailCondiAffichageView : EntityViewBase<VersionProgTravailCondiAffichage>
	{
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView> VersionProgTravailCondiAffichageViewInstance = new EntityInstanceProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string> AssistantConditionProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string>("AssistantCondition");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string> FormuleConditionProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, string>("FormuleCondition");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> OperateurAssistantFormuleProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("OperateurAssistantFormule");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> PossedeAssistantProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("PossedeAssistant");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> PossedeCritereNonIndivProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("PossedeCritereNonIndiv");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> PossedeFormuleProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("PossedeFormule");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?> PossedeVariableDicoProperty = new EntityValueProperty<VersionProgTravailCondiAffichage, VersionProgTravailCondiAffichageView, bool?>("PossedeVariableDico");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string AssistantCondition
		{
			get
			{
				return base.GetValue<string>(AssistantConditionProperty);
			}
			set
			{
				base.SetValue(AssistantConditionProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FormuleCondition
		{
			get
			{
				return base.GetValue<string>(FormuleConditionProperty);
			}
			set
			{
				base.SetValue(FormuleConditionProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? OperateurAssistantFormule
		{
			get
			{
				return base.GetValue<bool?>(OperateurAssistantFormuleProperty);
			}
			set
			{
				base.SetValue(OperateurAssistantFormuleProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeAssistant
		{
			get
			{
				return base.GetValue<bool?>(PossedeAssistantProperty);
			}
			set
			{
				base.SetValue(PossedeAssistantProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeCritereNonIndiv
		{
			get
			{
				return base.GetValue<bool?>(PossedeCritereNonIndivProperty);
			}
			set
			{
				base.SetValue(PossedeCritereNonIndivProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeFormule
		{
			get
			{
				return base.GetValue<bool?>(PossedeFormuleProperty);
			}
			set
			{
				base.SetValue(PossedeFormuleProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeVariableDico
		{
			get
			{
				return base.GetValue<bool?>(PossedeVariableDicoProperty);
			}
			set
			{
				base.SetValue(PossedeVariableDicoProperty, value);
			}
		}
	}
}

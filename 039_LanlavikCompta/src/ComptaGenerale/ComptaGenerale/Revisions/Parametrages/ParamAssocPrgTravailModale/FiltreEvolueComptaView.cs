using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale
{
    public class FiltreEvolueComptaView:Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta> {
        #region Toolbar Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView> FiltreEvolueComptaViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView>();
        #endregion

        #region Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, string> FormuleConditionProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, string>("FormuleCondition");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FormuleCondition {
			get {
				return base.GetValue<string>(FormuleConditionProperty);
				}
			set {
				base.SetValue<string>(FormuleConditionProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.Operator> OperateurAssistantFormuleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.Operator>("OperateurAssistantFormule");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Data.AdvancedFilter.Operator OperateurAssistantFormule {
			get {
				return base.GetValue<Lanlavik.Data.AdvancedFilter.Operator>(OperateurAssistantFormuleProperty);
				}
			set {
				base.SetValue<Lanlavik.Data.AdvancedFilter.Operator>(OperateurAssistantFormuleProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeAssistantProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, bool?>("PossedeAssistant");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeAssistant {
			get {
				return base.GetValue<bool?>(PossedeAssistantProperty);
				}
			set {
				base.SetValue<bool?>(PossedeAssistantProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeCritereNonIndivProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, bool?>("PossedeCritereNonIndiv");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeCritereNonIndiv {
			get {
				return base.GetValue<bool?>(PossedeCritereNonIndivProperty);
				}
			set {
				base.SetValue<bool?>(PossedeCritereNonIndivProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeFormuleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, bool?>("PossedeFormule");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeFormule {
			get {
				return base.GetValue<bool?>(PossedeFormuleProperty);
				}
			set {
				base.SetValue<bool?>(PossedeFormuleProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeVariableDicoProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, bool?>("PossedeVariableDico");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? PossedeVariableDico {
			get {
				return base.GetValue<bool?>(PossedeVariableDicoProperty);
				}
			set {
				base.SetValue<bool?>(PossedeVariableDicoProperty, value);
				}
			}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.FilterElementView> AssistantConditionProperty = new EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.FilterElementView>("AssistantCondition");
	
		
		
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<FilterElementView> AssistantCondition {
			get {
				return base.GetValue<ListView<FilterElementView>>(AssistantConditionProperty);
				}
			}

        #endregion

        #region Constructor
        public FiltreEvolueComptaView() { }
        #endregion
    }

}

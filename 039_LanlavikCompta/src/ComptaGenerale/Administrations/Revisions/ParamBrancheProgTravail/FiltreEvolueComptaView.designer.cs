namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Data;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    public class FiltreEvolueComptaView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta>
    {
        /// <summary>
        /// Gets a property descriptor for the FiltreEvolueComptaView instance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView> FiltreEvolueComptaViewInstance = 
                new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView>();
        
        /// <summary>
        /// Gets a property descriptor for the FormuleCondition property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, string> FormuleConditionProperty = 
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, string>("FormuleCondition");
        
        /// <summary>
        /// Gets a property descriptor for the OperateurAssistantFormule property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.Operator> OperateurAssistantFormuleProperty = 
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.Operator>("OperateurAssistantFormule");
        
        /// <summary>
        /// Gets a property descriptor for the PossedeAssistant property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, System.Nullable<bool>> PossedeAssistantProperty = 
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, System.Nullable<bool>>("PossedeAssistant");
        
        /// <summary>
        /// Gets a property descriptor for the PossedeCritereNonIndiv property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, System.Nullable<bool>> PossedeCritereNonIndivProperty = 
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, System.Nullable<bool>>("PossedeCritereNonIndiv");
        
        /// <summary>
        /// Gets a property descriptor for the PossedeFormule property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, System.Nullable<bool>> PossedeFormuleProperty = 
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, System.Nullable<bool>>("PossedeFormule");
        
        /// <summary>
        /// Gets a property descriptor for the PossedeVariableDico property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, System.Nullable<bool>> PossedeVariableDicoProperty = 
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, System.Nullable<bool>>("PossedeVariableDico");
        
        /// <summary>
        /// Gets a property descriptor for the AssistantCondition property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> AssistantConditionProperty = 
                new EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView>("AssistantCondition");
        
        /// <summary>
        /// Gets or sets FormuleCondition
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormuleCondition
        {
            get
            {
                return GetValue<string>(FormuleConditionProperty);
            }
            set
            {
                SetValue<string>(FormuleConditionProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets OperateurAssistantFormule
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Data.AdvancedFilter.Operator OperateurAssistantFormule
        {
            get
            {
                return GetValue<Lanlavik.Data.AdvancedFilter.Operator>(OperateurAssistantFormuleProperty);
            }
            set
            {
                SetValue<Lanlavik.Data.AdvancedFilter.Operator>(OperateurAssistantFormuleProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets PossedeAssistant
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeAssistant
        {
            get
            {
                return GetValue<System.Nullable<bool>>(PossedeAssistantProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(PossedeAssistantProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets PossedeCritereNonIndiv
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeCritereNonIndiv
        {
            get
            {
                return GetValue<System.Nullable<bool>>(PossedeCritereNonIndivProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(PossedeCritereNonIndivProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets PossedeFormule
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeFormule
        {
            get
            {
                return GetValue<System.Nullable<bool>>(PossedeFormuleProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(PossedeFormuleProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets PossedeVariableDico
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeVariableDico
        {
            get
            {
                return GetValue<System.Nullable<bool>>(PossedeVariableDicoProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(PossedeVariableDicoProperty, value);
            }
        }
        
        /// <summary>
        /// Gets AssistantCondition
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<FilterElementView> AssistantCondition
        {
            get
            {
                return GetValue<Lanlavik.Windows.Data.ListView<FilterElementView>>(AssistantConditionProperty);
            }
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using IW = Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    /// <summary>
    /// Vue pour l'entité métier <see cref = "Filter" />.
    /// </summary>
    public class FilterView : EntityViewBase<Filter>
    {
        #region Métadonnées des propriétés

        /// <summary>
        ///   Métadonnées de la propriété <see cref="FilterViewInstance" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityInstanceProperty <Filter, FilterView> FilterViewInstance =
         new IW.EntityInstanceProperty<Filter, FilterView> ();
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="Id" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <Filter, FilterView, Guid> IdProperty =
         new IW.EntityValueProperty<Filter, FilterView, Guid> (nameof ( Id ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="FilterFieldId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <Filter, FilterView, string> FilterFieldIdProperty =
         new IW.EntityValueProperty<Filter, FilterView, string> (nameof ( FilterFieldId ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="Criterion" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <Filter, FilterView, Lanlavik.Data.AdvancedFilter.Criterion?> CriterionProperty =
         new IW.EntityValueProperty<Filter, FilterView, Lanlavik.Data.AdvancedFilter.Criterion?> (nameof ( Criterion ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="Value" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <Filter, FilterView, object> ValueProperty =
         new IW.EntityValueProperty<Filter, FilterView, object> (nameof ( Value ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="ValueList" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <Filter, FilterView, System.Collections.Generic.List<Lanlavik.Data.EntityKey>> ValueListProperty =
         new IW.EntityValueProperty<Filter, FilterView, System.Collections.Generic.List<Lanlavik.Data.EntityKey>> (nameof ( ValueList ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="ToBeDefined" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <Filter, FilterView, bool?> ToBeDefinedProperty =
         new IW.EntityValueProperty<Filter, FilterView, bool?> (nameof ( ToBeDefined ));
        
        #endregion
        
        #region Propriétés exposées
        /// <summary>
        /// Id
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue ( IdProperty );
            }
            set
            {
                SetValue ( IdProperty, value );
            }        
        }
        
        
        /// <summary>
        /// FilterFieldId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FilterFieldId
        {
            get
            {
                return GetValue ( FilterFieldIdProperty );
            }
            set
            {
                SetValue ( FilterFieldIdProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Criterion
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Data.AdvancedFilter.Criterion? Criterion
        {
            get
            {
                return GetValue ( CriterionProperty );
            }
            set
            {
                SetValue ( CriterionProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Value
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Object Value
        {
            get
            {
                return GetValue ( ValueProperty );
            }
            set
            {
                SetValue ( ValueProperty, value );
            }        
        }
        
        
        /// <summary>
        /// ValueList
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.List<Lanlavik.Data.EntityKey> ValueList
        {
            get
            {
                return GetValue ( ValueListProperty );
            }
            set
            {
                SetValue ( ValueListProperty, value );
            }        
        }
        
        
        /// <summary>
        /// ToBeDefined
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ToBeDefined
        {
            get
            {
                return GetValue ( ToBeDefinedProperty );
            }
            set
            {
                SetValue ( ToBeDefinedProperty, value );
            }        
        }
        #endregion
        
        #region Constructeurs
        #endregion
    }

    /// <summary>
    /// Vue pour l'entité métier <see cref = "FilterElement" />.
    /// </summary>
    public class FilterElementView : EntityViewBase<FilterElement>
    {
        #region Métadonnées des propriétés

        /// <summary>
        ///   Métadonnées de la propriété <see cref="FilterElementViewInstance" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityInstanceProperty <FilterElement, FilterElementView> FilterElementViewInstance =
         new IW.EntityInstanceProperty<FilterElement, FilterElementView> ();
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="Id" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <FilterElement, FilterElementView, Guid> IdProperty =
         new IW.EntityValueProperty<FilterElement, FilterElementView, Guid> (nameof ( Id ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="Filter" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityReferenceProperty <FilterElement, FilterElementView, Filter, FilterView> FilterProperty =
         new IW.EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView> (nameof ( Filter ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="Group" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityReferenceProperty <FilterElement, FilterElementView, FilterGroup, FilterGroupView> GroupProperty =
         new IW.EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView> (nameof ( Group ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="Operator" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <FilterElement, FilterElementView, Lanlavik.Data.AdvancedFilter.Operator?> OperatorProperty =
         new IW.EntityValueProperty<FilterElement, FilterElementView, Lanlavik.Data.AdvancedFilter.Operator?> (nameof ( Operator ));
        
        #endregion
        
        #region Propriétés exposées
        /// <summary>
        /// Id
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue ( IdProperty );
            }
            set
            {
                SetValue ( IdProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Filter
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public new FilterView Filter
        {
            get
            {
                return GetValue ( FilterProperty );
            }
        }
        
        
        /// <summary>
        /// Group
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public new FilterGroupView Group
        {
            get
            {
                return GetValue ( GroupProperty );
            }
        }
        
        
        /// <summary>
        /// Operator
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Data.AdvancedFilter.Operator? Operator
        {
            get
            {
                return GetValue ( OperatorProperty );
            }
            set
            {
                SetValue ( OperatorProperty, value );
            }        
        }
        #endregion
        
        #region Constructeurs
        #endregion
    }

    /// <summary>
    /// Vue pour l'entité métier <see cref = "FilterGroup" />.
    /// </summary>
    public class FilterGroupView : EntityViewBase<FilterGroup>
    {
        #region Métadonnées des propriétés

        /// <summary>
        ///   Métadonnées de la propriété <see cref="FilterGroupViewInstance" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityInstanceProperty <FilterGroup, FilterGroupView> FilterGroupViewInstance =
         new IW.EntityInstanceProperty<FilterGroup, FilterGroupView> ();
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="Id" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <FilterGroup, FilterGroupView, Guid> IdProperty =
         new IW.EntityValueProperty<FilterGroup, FilterGroupView, Guid> (nameof ( Id ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="Filters" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityListProperty <FilterGroup, FilterGroupView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> FiltersProperty =
         new IW.EntityListProperty<FilterGroup, FilterGroupView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> (nameof ( Filters ));
        
        #endregion
        
        #region Propriétés exposées
        /// <summary>
        /// Id
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue ( IdProperty );
            }
            set
            {
                SetValue ( IdProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Filters
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<FilterElementView> Filters
        {
            get
            {
                return GetValue ( FiltersProperty );
            }
        }
        #endregion
        
        #region Constructeurs
        #endregion
    }

    /// <summary>
    /// Vue pour l'entité métier <see cref = "FiltreEvolueCompta" />.
    /// </summary>
    public class FiltreEvolueComptaView : EntityViewBase<FiltreEvolueCompta>
    {
        #region Métadonnées des propriétés

        /// <summary>
        ///   Métadonnées de la propriété <see cref="FiltreEvolueComptaViewInstance" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityInstanceProperty <FiltreEvolueCompta, FiltreEvolueComptaView> FiltreEvolueComptaViewInstance =
         new IW.EntityInstanceProperty<FiltreEvolueCompta, FiltreEvolueComptaView> ();
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="FormuleCondition" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <FiltreEvolueCompta, FiltreEvolueComptaView, String> FormuleConditionProperty =
         new IW.EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, String> (nameof ( FormuleCondition ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="OperateurAssistantFormule" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <FiltreEvolueCompta, FiltreEvolueComptaView, Operator> OperateurAssistantFormuleProperty =
         new IW.EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, Operator> (nameof ( OperateurAssistantFormule ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="PossedeAssistant" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeAssistantProperty =
         new IW.EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?> (nameof ( PossedeAssistant ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="PossedeCritereNonIndiv" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeCritereNonIndivProperty =
         new IW.EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?> (nameof ( PossedeCritereNonIndiv ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="PossedeFormule" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeFormuleProperty =
         new IW.EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?> (nameof ( PossedeFormule ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="PossedeVariableDico" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityValueProperty <FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeVariableDicoProperty =
         new IW.EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?> (nameof ( PossedeVariableDico ));
        
        /// <summary>
        /// Métadonnées de la propriété <see cref="AssistantCondition" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly IW.EntityListProperty <FiltreEvolueCompta, FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> AssistantConditionProperty =
         new IW.EntityListProperty<FiltreEvolueCompta, FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.FilterElement, FilterElementView> (nameof ( AssistantCondition ));
        
        #endregion
        
        #region Propriétés exposées
        /// <summary>
        /// Formule Condition
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormuleCondition
        {
            get
            {
                return GetValue ( FormuleConditionProperty );
            }
            set
            {
                SetValue ( FormuleConditionProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Opérateur de l'assistant (formule condition)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Data.AdvancedFilter.Operator OperateurAssistantFormule
        {
            get
            {
                return GetValue ( OperateurAssistantFormuleProperty );
            }
            set
            {
                SetValue ( OperateurAssistantFormuleProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Possede Assistant pour mode edition formule
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeAssistant
        {
            get
            {
                return GetValue ( PossedeAssistantProperty );
            }
            set
            {
                SetValue ( PossedeAssistantProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Possede critère individualisation non saisi
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeCritereNonIndiv
        {
            get
            {
                return GetValue ( PossedeCritereNonIndivProperty );
            }
            set
            {
                SetValue ( PossedeCritereNonIndivProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Possede formule pour mode edition formule
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeFormule
        {
            get
            {
                return GetValue ( PossedeFormuleProperty );
            }
            set
            {
                SetValue ( PossedeFormuleProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Possede Variable ou dictionnaire pour mode edition formule
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeVariableDico
        {
            get
            {
                return GetValue ( PossedeVariableDicoProperty );
            }
            set
            {
                SetValue ( PossedeVariableDicoProperty, value );
            }        
        }
        
        
        /// <summary>
        /// Formule Condition assistant
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<FilterElementView> AssistantCondition
        {
            get
            {
                return GetValue ( AssistantConditionProperty );
            }
        }
        #endregion
        
        #region Constructeurs
        #endregion
    }

}

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Security;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot
{
    /// <summary>
    /// "View" generated class for the @name@ entity
    /// </summary>
    public partial class FilterView : EntityViewBase<Filter>
    {
        #region Property descriptors

        /// <summary>
        /// The FilterViewInstance instance property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Filter, FilterView> FilterViewInstance = new EntityInstanceProperty<Filter, FilterView>();
        /// <summary>
        /// The IdProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, Guid> IdProperty = new EntityValueProperty<Filter, FilterView, Guid>("Id");
        /// <summary>
        /// The FilterFieldIdProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, string> FilterFieldIdProperty = new EntityValueProperty<Filter, FilterView, string>("FilterFieldId");
        /// <summary>
        /// The CriterionProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, Criterion?> CriterionProperty = new EntityValueProperty<Filter, FilterView, Criterion?>("Criterion");
        /// <summary>
        /// The ValueProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, Object> ValueProperty = new EntityValueProperty<Filter, FilterView, Object>("Value");
        /// <summary>
        /// The ValueListProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, List<EntityKey>> ValueListProperty = new EntityValueProperty<Filter, FilterView, List<EntityKey>>("ValueList");
        /// <summary>
        /// The ToBeDefinedProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, bool?> ToBeDefinedProperty = new EntityValueProperty<Filter, FilterView, bool?>("ToBeDefined");

        #endregion

        #region Property presenters
        /// <summary>
        /// Gets or sets the Id value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
           get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FilterFieldId value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FilterFieldId
        {
           get
            {
                return GetValue(FilterFieldIdProperty);
            }
            set
            {
                SetValue(FilterFieldIdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Criterion value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Criterion? Criterion
        {
           get
            {
                return GetValue(CriterionProperty);
            }
            set
            {
                SetValue(CriterionProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Value value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Object Value
        {
           get
            {
                return GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ValueList value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public List<EntityKey> ValueList
        {
           get
            {
                return GetValue(ValueListProperty);
            }
            set
            {
                SetValue(ValueListProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ToBeDefined value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ToBeDefined
        {
           get
            {
                return GetValue(ToBeDefinedProperty);
            }
            set
            {
                SetValue(ToBeDefinedProperty, value);
            }
        }
        #endregion
    }
}

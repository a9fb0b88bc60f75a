using System;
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
    public partial class FilterElementView : EntityViewBase<FilterElement>
    {
        #region Property descriptors

        /// <summary>
        /// The FilterElementViewInstance instance property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FilterElement, FilterElementView> FilterElementViewInstance = new EntityInstanceProperty<FilterElement, FilterElementView>();
        /// <summary>
        /// The IdProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, Guid> IdProperty = new EntityValueProperty<FilterElement, FilterElementView, Guid>("Id");
        /// <summary>
        /// The FilterProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, Filter, ModificationStatutVersionEtatEnLot.FilterView> FilterProperty = new EntityReferenceProperty<FilterElement, FilterElementView, Filter, ModificationStatutVersionEtatEnLot.FilterView>("Filter");
        /// <summary>
        /// The GroupProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, ModificationStatutVersionEtatEnLot.FilterGroupView> GroupProperty = new EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, ModificationStatutVersionEtatEnLot.FilterGroupView>("Group");
        /// <summary>
        /// The OperatorProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, Operator?> OperatorProperty = new EntityValueProperty<FilterElement, FilterElementView, Operator?>("Operator");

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
        /// Gets the Filter value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModificationStatutVersionEtatEnLot.FilterView Filter
        {
           get
            {
                return GetValue(FilterProperty);
            }
        }
        /// <summary>
        /// Gets the Group value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModificationStatutVersionEtatEnLot.FilterGroupView Group
        {
           get
            {
                return GetValue(GroupProperty);
            }
        }
        /// <summary>
        /// Gets or sets the Operator value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Operator? Operator
        {
           get
            {
                return GetValue(OperatorProperty);
            }
            set
            {
                SetValue(OperatorProperty, value);
            }
        }
        #endregion
    }
}

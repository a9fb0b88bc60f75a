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
    public partial class FilterGroupView : EntityViewBase<FilterGroup>
    {
        #region Property descriptors

        /// <summary>
        /// The FilterGroupViewInstance instance property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FilterGroup, FilterGroupView> FilterGroupViewInstance = new EntityInstanceProperty<FilterGroup, FilterGroupView>();
        /// <summary>
        /// The IdProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterGroup, FilterGroupView, Guid> IdProperty = new EntityValueProperty<FilterGroup, FilterGroupView, Guid>("Id");
        /// <summary>
        /// The FiltersProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<FilterGroup, FilterGroupView, FilterElement, ModificationStatutVersionEtatEnLot.FilterElementView> FiltersProperty = new EntityListProperty<FilterGroup, FilterGroupView, FilterElement, ModificationStatutVersionEtatEnLot.FilterElementView>("Filters");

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
        /// Gets the Filters value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ModificationStatutVersionEtatEnLot.FilterElementView> Filters
        {
           get
            {
                return GetValue(FiltersProperty);
            }
        }
        #endregion
    }
}

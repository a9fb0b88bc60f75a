namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat
{
    using System;
    using System.CodeDom.Compiler;

    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat;

    using Lanlavik.Data.AdvancedFilter;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class FilterElementView : EntityViewBase<FilterElement>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FilterElement, FilterElementView> FilterElementViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView> FilterProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView> GroupProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, Operator?> OperatorProperty;

        static FilterElementView()
        {
            FilterElementViewInstance = new EntityInstanceProperty<FilterElement, FilterElementView>();
            IdProperty = new EntityValueProperty<FilterElement, FilterElementView, Guid>("Id");
            FilterProperty = new EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView>("Filter");
            GroupProperty = new EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView>("Group");
            OperatorProperty = new EntityValueProperty<FilterElement, FilterElementView, Operator?>("Operator");
        }

        public FilterElementView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FilterView Filter
        {
            get { return GetValue<FilterView>(FilterProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FilterGroupView Group
        {
            get { return GetValue<FilterGroupView>(GroupProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Operator? Operator
        {
            get { return GetValue<Operator?>(OperatorProperty); }
            set { SetValue<Operator?>(OperatorProperty, value); }
        }
    }
}

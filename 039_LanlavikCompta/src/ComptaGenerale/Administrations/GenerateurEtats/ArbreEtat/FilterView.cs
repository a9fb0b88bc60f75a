namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class FilterView : EntityViewBase<Filter>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Filter, FilterView> FilterViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, string> FilterFieldIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, Criterion?> CriterionProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, object> ValueProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, List<EntityKey>> ValueListProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Filter, FilterView, bool?> ToBeDefinedProperty;

        static FilterView()
        {
            FilterViewInstance = new EntityInstanceProperty<Filter, FilterView>();
            IdProperty = new EntityValueProperty<Filter, FilterView, Guid>("Id");
            FilterFieldIdProperty = new EntityValueProperty<Filter, FilterView, string>("FilterFieldId");
            CriterionProperty = new EntityValueProperty<Filter, FilterView, Criterion?>("Criterion");
            ValueProperty = new EntityValueProperty<Filter, FilterView, object>("Value");
            ValueListProperty = new EntityValueProperty<Filter, FilterView, List<EntityKey>>("ValueList");
            ToBeDefinedProperty = new EntityValueProperty<Filter, FilterView, bool?>("ToBeDefined");
        }

        public FilterView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FilterFieldId
        {
            get { return GetValue<string>(FilterFieldIdProperty); }
            set { SetValue<string>(FilterFieldIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Criterion? Criterion
        {
            get { return GetValue<Criterion?>(CriterionProperty); }
            set { SetValue<Criterion?>(CriterionProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object Value
        {
            get { return GetValue<object>(ValueProperty); }
            set { SetValue<object>(ValueProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public List<EntityKey> ValueList
        {
            get { return GetValue<List<EntityKey>>(ValueListProperty); }
            set { SetValue<List<EntityKey>>(ValueListProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ToBeDefined
        {
            get { return GetValue<bool?>(ToBeDefinedProperty); }
            set { SetValue<bool?>(ToBeDefinedProperty, value); }
        }
    }
}

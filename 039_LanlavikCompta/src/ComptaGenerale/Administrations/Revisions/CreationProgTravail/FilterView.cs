namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Vue pour l'entité métier <see cref="Filter"/>.
    /// </summary>
    public class FilterView : EntityViewBase<Filter>
    {
        #region Entity properties

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView> FilterViewInstance =
            new EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView>();

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Guid> IdProperty =
            new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Guid>("Id");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété FilterFieldId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, String> FilterFieldIdProperty =
            new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, String>("FilterFieldId");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété Criterion
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Nullable<Criterion>> CriterionProperty =
            new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Nullable<Criterion>>("Criterion");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété Value
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Object> ValueProperty =
            new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Object>("Value");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété ValueList
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, List<EntityKey>> ValueListProperty =
            new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, List<EntityKey>>("ValueList");

        /// <summary>
        /// Propriété pour la PropertyDescription de la propriété ToBeDefined
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Nullable<Boolean>> ToBeDefinedProperty =
            new EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, FilterView, Nullable<Boolean>>("ToBeDefined");

        #endregion Entity properties

        #region Entity accessors

        /// <summary>
        /// Gets or sets Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }

            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets FilterFieldId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FilterFieldId
        {
            get
            {
                return this.GetValue<System.String>(FilterFieldIdProperty);
            }

            set
            {
                this.SetValue<System.String>(FilterFieldIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets Criterion
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Lanlavik.Data.AdvancedFilter.Criterion> Criterion
        {
            get
            {
                return this.GetValue<Nullable<Lanlavik.Data.AdvancedFilter.Criterion>>(CriterionProperty);
            }

            set
            {
                this.SetValue<Nullable<Lanlavik.Data.AdvancedFilter.Criterion>>(CriterionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets Value
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object Value
        {
            get
            {
                return this.GetValue<System.Object>(ValueProperty);
            }

            set
            {
                this.SetValue<System.Object>(ValueProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets ValueList
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public List<Lanlavik.Data.EntityKey> ValueList
        {
            get
            {
                return this.GetValue<List<Lanlavik.Data.EntityKey>>(ValueListProperty);
            }

            set
            {
                this.SetValue<List<Lanlavik.Data.EntityKey>>(ValueListProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets ToBeDefined
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Boolean> ToBeDefined
        {
            get
            {
                return this.GetValue<Nullable<System.Boolean>>(ToBeDefinedProperty);
            }

            set
            {
                this.SetValue<Nullable<System.Boolean>>(ToBeDefinedProperty, value);
            }
        }

        #endregion Entity accessors
    }
}

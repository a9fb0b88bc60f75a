using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	public class FilterView : EntityViewBase<Filter>
	{
		#region Description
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
		#endregion

		#region Public members
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get => GetValue<Guid>(IdProperty);
			set => SetValue<Guid>(IdProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FilterFieldId
		{
			get => GetValue<string>(FilterFieldIdProperty);
			set => SetValue<string>(FilterFieldIdProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Criterion? Criterion
		{
			get => GetValue<Criterion?>(CriterionProperty);
			set => SetValue<Criterion?>(CriterionProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public object Value
		{
			get => GetValue<object>(ValueProperty);
			set => SetValue<object>(ValueProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public List<EntityKey> ValueList
		{
			get => GetValue<List<EntityKey>>(ValueListProperty);
			set => SetValue<List<EntityKey>>(ValueListProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ToBeDefined
		{
			get => GetValue<bool?>(ToBeDefinedProperty);
			set => SetValue<bool?>(ToBeDefinedProperty, value);
		}
		#endregion
	}
}

namespace Lanlavik.CFGIP.General.Tiers
{
	using System;
	using System.CodeDom.Compiler;
	using System.Linq.Expressions;
	using Lanlavik;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	using Lanlavik.Data;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	public class IntegrationFiscaleView : EntityViewBase<IntegrationFiscale>
	{
		/// <summary>Represents the entity instance view.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<IntegrationFiscale, IntegrationFiscaleView> IntegrationFiscaleViewInstance;
		
		/// <summary>Represents the <see cref="IntegrationFiscaleView.PerimetreIntegrationFiscale"/> property description.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<PerimetreIntegrationFiscale>> PerimetreIntegrationFiscaleProperty;
		
		/// <summary>Represents the <see cref="IntegrationFiscaleView.DateEntree"/> property description.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<DateTime>> DateEntreeProperty;
		
		/// <summary>Represents the <see cref="IntegrationFiscaleView.DateSortie"/> property description.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<DateTime>> DateSortieProperty;
		
		/// <summary>Represents the <see cref="IntegrationFiscaleView.DetentionDirecte"/> property description.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>> DetentionDirecteProperty;
		
		/// <summary>Represents the <see cref="IntegrationFiscaleView.DetentionIndirecte"/> property description.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>> DetentionIndirecteProperty;
		
		static IntegrationFiscaleView()
		{
			IntegrationFiscaleViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<IntegrationFiscale, IntegrationFiscaleView>();
			PerimetreIntegrationFiscaleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<PerimetreIntegrationFiscale>>("PerimetreIntegrationFiscale");
			DateEntreeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<DateTime>>("DateEntree");
			DateSortieProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<DateTime>>("DateSortie");
			DetentionDirecteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>("DetentionDirecte");
			DetentionIndirecteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>("DetentionIndirecte");
			IntegrationFiscaleViewInstance.SetDefaultValues += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<IntegrationFiscale, IntegrationFiscaleView>>(IntegrationFiscaleViewInstance_SetDefaultValues);
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionDirecteProperty)).MinValue = decimal.Zero;
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionDirecteProperty)).MaxValue = new decimal(100);
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionDirecteProperty)).FormatText = "##0.0000";
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionDirecteProperty)).FixedInteger = true;
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionDirecteProperty)).FixedDecimal = true;
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionDirecteProperty)).IsNullable = true;
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionIndirecteProperty)).MinValue = decimal.Zero;
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionIndirecteProperty)).MaxValue = new decimal(100);
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionIndirecteProperty)).FormatText = "##0.0000";
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionIndirecteProperty)).FixedInteger = true;
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionIndirecteProperty)).FixedDecimal = true;
			((ValuePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionIndirecteProperty)).IsNullable = true;
			((UpdatablePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<System.DateTime>>)(DateEntreeProperty)).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<System.DateTime>>>(DateEntreeProperty_Changing);
			((UpdatablePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<System.DateTime>>)(DateSortieProperty)).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<System.DateTime>>>(DateSortieProperty_Changing);
			((UpdatablePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionDirecteProperty)).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>>(DetentionDirecteProperty_Changing);
			((UpdatablePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>)(DetentionIndirecteProperty)).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>>>(DetentionIndirecteProperty_Changing);
			((UpdatablePropertyDescriptor<IntegrationFiscale, IntegrationFiscaleView, Nullable<PerimetreIntegrationFiscale>>)(PerimetreIntegrationFiscaleProperty)).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<PerimetreIntegrationFiscale>>>(PerimetreIntegrationFiscaleProperty_Changed);
			IntegrationFiscaleViewInstance.Validating += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<IntegrationFiscale, IntegrationFiscaleView>>(IntegrationFiscaleViewInstance_Validating);
		}

		private static void IntegrationFiscaleViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<IntegrationFiscale, IntegrationFiscaleView> e)
		{
			e.NewEntity.PerimetreIntegrationFiscale = default(Nullable<PerimetreIntegrationFiscale>);
			e.NewEntity.DateEntree = default(Nullable<DateTime>);
			e.NewEntity.DateSortie = default(Nullable<DateTime>);
			e.NewEntity.DetentionDirecte = default(Nullable<decimal>);
			e.NewEntity.DetentionIndirecte = default(Nullable<decimal>);
		}

		private static void DetentionDirecteProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>> e)
		{
			IntegrationFiscale entiteCourante = e.EntityView.Entity;
			e.BusinessResult.Merge(() => entiteCourante.DetentionDirecte, IntegrationFiscaleRules.VerifierDetentionGroupe(e.ProposedValue, e.EntityView.DetentionIndirecte));
		}

		private static void DetentionIndirecteProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<decimal>> e)
		{
			IntegrationFiscale entiteCourante = e.EntityView.Entity;
			e.BusinessResult.Merge(() => entiteCourante.DetentionIndirecte, IntegrationFiscaleRules.VerifierDetentionGroupe(e.EntityView.DetentionDirecte, e.ProposedValue));
		}

		private static void DateEntreeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<DateTime>> e)
		{
			if (e.EntityView.PerimetreIntegrationFiscale.HasValue)
			{
				if (e.EntityView.PerimetreIntegrationFiscale.Value != global::Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale.SocieteHorsGroupe)
				{
					if (DateHelper.IsGreaterThan(e.ProposedValue, e.EntityView.DateSortie, DateComparisonType.DateOnly))
					{
						IntegrationFiscale entiteCourante = e.EntityView.Entity;
						e.BusinessResult.AddError(() => entiteCourante.DateSortie, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.IntegrationFiscaleView.ErreurDateSortieInferieureEntree");
					}
				}
			}
		}

		private static void DateSortieProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<DateTime>> e)
		{
			if (e.EntityView.PerimetreIntegrationFiscale.HasValue)
			{
				if (e.EntityView.PerimetreIntegrationFiscale.Value != global::Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale.SocieteHorsGroupe)
				{
					if (DateHelper.IsGreaterThan(e.EntityView.DateEntree, e.ProposedValue, DateComparisonType.DateOnly))
					{
						IntegrationFiscale entiteCourante = e.EntityView.Entity;
						e.BusinessResult.AddError(() => entiteCourante.DateSortie, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.IntegrationFiscaleView.ErreurDateSortieInferieureEntree");
					}
				}
			}
		}

		private static void PerimetreIntegrationFiscaleProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<IntegrationFiscale, IntegrationFiscaleView, Nullable<PerimetreIntegrationFiscale>> e)
		{
			if (!(e.CurrentValue.HasValue) || e.CurrentValue.Value == global::Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale.SocieteHorsGroupe)
			{
				e.EntityView.DateEntree = default(Nullable<DateTime>);
				e.EntityView.DateSortie = default(Nullable<DateTime>);
				e.EntityView.DetentionDirecte = default(Nullable<decimal>);
				e.EntityView.DetentionIndirecte = default(Nullable<decimal>);
			}
		}
		
		/// <summary>Obtient la valeur de détention groupée.</summary>
		[Lanlavik.Data.DependOnAttribute("DetentionDirecte")]
		[Lanlavik.Data.DependOnAttribute("DetentionIndirecte")]
		public Nullable<decimal> DetentionGroupe
		{
			get
			{
				return IntegrationFiscaleRules.CalculerDetentionGroupe(this.UpdatingEntity);
			}
		}
		
		private static void IntegrationFiscaleViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<IntegrationFiscale, IntegrationFiscaleView> e)
		{
			if (e.EntityView.PerimetreIntegrationFiscale.HasValue)
			{
				if (e.EntityView.PerimetreIntegrationFiscale.Value != global::Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale.SocieteHorsGroupe)
				{
					IntegrationFiscale entiteCourante = e.EntityView.Entity;
					if (!(e.EntityView.DateEntree.HasValue))
					{
						e.BusinessResult.AddError(() => entiteCourante.DateEntree, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.IntegrationFiscaleView.ErreurDateEntreeObligatoire");
					}
					
					else if (DateHelper.IsGreaterThan(e.EntityView.DateEntree, e.EntityView.DateSortie, DateComparisonType.DateOnly))
					{
						e.BusinessResult.AddError(() => entiteCourante.DateSortie, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.IntegrationFiscaleView.ErreurDateSortieInferieureEntree");
					}
				}
			}
		}

		/// <summary>Gets or sets the value of the <see cref="IntegrationFiscale.PerimetreIntegrationFiscale"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<PerimetreIntegrationFiscale> PerimetreIntegrationFiscale
		{
			get
			{
				return this.GetValue(PerimetreIntegrationFiscaleProperty);
			}
			set
			{
				this.SetValue(PerimetreIntegrationFiscaleProperty, value);
			}
		}
		
		/// <summary>Gets or sets the value of the <see cref="IntegrationFiscale.DateEntree"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<DateTime> DateEntree
		{
			get
			{
				return this.GetValue(DateEntreeProperty);
			}
			set
			{
				this.SetValue(DateEntreeProperty, value);
			}
		}
		
		/// <summary>Gets or sets the value of the <see cref="IntegrationFiscale.DateSortie"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<DateTime> DateSortie
		{
			get
			{
				return this.GetValue(DateSortieProperty);
			}
			set
			{
				this.SetValue(DateSortieProperty, value);
			}
		}
		
		/// <summary>Gets or sets the value of the <see cref="IntegrationFiscale.DetentionDirecte"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<decimal> DetentionDirecte
		{
			get
			{
				return this.GetValue(DetentionDirecteProperty);
			}
			set
			{
				this.SetValue(DetentionDirecteProperty, value);
			}
		}
		
		/// <summary>Gets or sets the value of the <see cref="IntegrationFiscale.DetentionIndirecte"/> property.</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Nullable<decimal> DetentionIndirecte
		{
			get
			{
				return this.GetValue(DetentionIndirecteProperty);
			}
			set
			{
				this.SetValue(DetentionIndirecteProperty, value);
			}
		}
	}
}

using System;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
	public partial class PartenaireTypeConventionView : global::Lanlavik.Windows.Data.EntityViewBase<PartenaireTypeConvention>
	{
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PartenaireTypeConvention, PartenaireTypeConventionView> PartenaireTypeConventionViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PartenaireTypeConvention, PartenaireTypeConventionView>();
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireTypeConvention, PartenaireTypeConventionView, System.Guid> TypeConventionIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireTypeConvention, PartenaireTypeConventionView, System.Guid>("TypeConventionId");
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireTypeConvention, PartenaireTypeConventionView, System.Nullable<System.DateTime>> DateDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireTypeConvention, PartenaireTypeConventionView, System.Nullable<System.DateTime>>("DateDebut");
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireTypeConvention, PartenaireTypeConventionView, System.Nullable<System.DateTime>> DateFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireTypeConvention, PartenaireTypeConventionView, System.Nullable<System.DateTime>>("DateFin");
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireTypeConvention, PartenaireTypeConventionView, System.Guid> PartenaireIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireTypeConvention, PartenaireTypeConventionView, System.Guid>("PartenaireId");
		public System.Guid TypeConventionId
		{
			get
			{
				return this.GetValue(TypeConventionIdProperty);
			}

			set
			{
				this.SetValue(TypeConventionIdProperty, value);
			}
		}

		public System.Nullable<System.DateTime> DateDebut
		{
			get
			{
				return this.GetValue(DateDebutProperty);
			}

			set
			{
				this.SetValue(DateDebutProperty, value);
			}
		}

		public System.Nullable<System.DateTime> DateFin
		{
			get
			{
				return this.GetValue(DateFinProperty);
			}

			set
			{
				this.SetValue(DateFinProperty, value);
			}
		}

		public System.Guid PartenaireId
		{
			get
			{
				return this.GetValue(PartenaireIdProperty);
			}

			set
			{
				this.SetValue(PartenaireIdProperty, value);
			}
		}
	}
}

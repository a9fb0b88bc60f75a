/*
 * A WPF control that loads its XAML content in the constructor and exposes a bindable RightType
 * value through a dependency property.
 */
using System.Windows;
using Lanlavik.Windows.XAML;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIControls
{
	public partial class TachePlanifieeControl : Windows.UIControl
	{
		#region Constructeur

		public TachePlanifieeControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		public RightType TypeTacheRightType
		{
			get { return (RightType)GetValue(TypeProperty); }
			set { SetValue(TypeProperty, value); }
		}
		/// <summary>
		/// Registered under the CLR property's name so that XAML and bindings resolve it, and it
		/// reads RightType.Update until a value is set.
		/// </summary>
		public static readonly DependencyProperty TypeProperty = DependencyProperty.Register("TypeTacheRightType", typeof(RightType), typeof(TachePlanifieeControl), new PropertyMetadata(RightType.Update));
		#endregion

	}
}

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.DocumentManagement.Viewers;
using FwkRes = Lanlavik.FrameworkResources;

namespace Lanlavik.Windows.DocumentManagement.Viewers
{
	/// <summary>
	/// Converté utilisé pour déterminé la visibilité d'un contrôle à partir du mode d'affichage
	/// du visualisateur de document (<see cref="ViewerShowFormMode" />).
	/// </summary>
	[ValueConversion(typeof(ViewerShowFormMode), typeof(Visibility))]
	internal sealed class ViewerShowFormModeToVisibilityConverter : IValueConverter
	{
		private static object Convert(object value)
		{
			var visibility = Visibility.Collapsed;
			// Unboxing throws NullReferenceException on null and InvalidCastException on any other
			// type.
			var mode = (ViewerShowFormMode)value;
			switch (mode)
			{
				// None is the only mode that hides the control; Show and ShowDialog both show
				// it.
				case ViewerShowFormMode.None:
					visibility = Visibility.Collapsed;
					break;
				case ViewerShowFormMode.Show:
				case ViewerShowFormMode.ShowDialog:
					visibility = Visibility.Visible;
					break;
				// Undefined values throw instead of defaulting, so a new ViewerShowFormMode member
				// needs a case here.
				default:
					{
						var errorMessage = FwkRes.Instance.GetString("DocumentManagement.Viewers.UnmanagedShowFormMode", mode);
						throw new InvalidOperationException(errorMessage);
					}
			}

			return visibility;
		}

		private static object ConvertBack()
		{
			// Used only in one-way bindings; writing back throws.
			throw new NotImplementedException($"{nameof(ViewerShowFormModeToVisibilityConverter)}: {nameof(ConvertBack)} not implemented (OneWay)");
		}

		#region IValueConverter Membres

		object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ViewerShowFormModeToVisibilityConverter.Convert(value);
		}

		object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ViewerShowFormModeToVisibilityConverter.ConvertBack();
		}
		#endregion
	}
}

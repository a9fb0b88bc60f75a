/*
 * A WPF control with no behaviour of its own: its constructor only loads the content declared in
 * its XAML.
 */
using System.Windows;
using Lanlavik.Windows.XAML;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIControls
{
	public partial class ParamSuppressionExercicesClosControl : Windows.UIControl
	{
		#region Constructeur

		public ParamSuppressionExercicesClosControl()
		{
			InitializeComponent();
		}

		#endregion		
	}
}

/*
 * A WPF control whose constructor only loads the content declared in its XAML through
 * InitializeComponent.
 */
using System.Windows;
using Lanlavik.Windows.XAML;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIControls
{
	public partial class ParamMigrationGEFControl : Windows.UIControl
	{
		#region Constructeur

		public ParamMigrationGEFControl()
		{
			InitializeComponent();
		}

		#endregion		
	}
}

/*
 * Code-behind for a UIControl whose layout is declared in its XAML markup; the constructor adds no
 * behaviour beyond loading that markup.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIControls
{
	/// <summary>
	/// Interaction logic for FiltreReglementTiersUIControl.xaml
	/// </summary>
	public partial class FiltreReglementTiersUIControl : UIControl
	{
		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		public FiltreReglementTiersUIControl()
		{
			// Loads the XAML-declared elements, so named children exist only after this call
			// returns.
			InitializeComponent();
		}

		#endregion
	}
}

/*
 * Code-behind for a control defined in XAML and derived from UIControl, adding no behaviour beyond
 * loading its markup when constructed.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues.UIControls
{
	/// <summary>
	/// Logique d'interaction pour VueRubanControl.xaml
	/// </summary>
	#region Control VueRuban (UIControl)
	public partial class VueRubanControl : UIControl
	{
		//-----------------------------------------------------------------//
		#region constructor
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public VueRubanControl()
		{
			// Builds the elements declared in the paired XAML; any named child is unset until this
			// call returns.
			InitializeComponent();
		}
		#endregion
		//-----------------------------------------------------------------//
	}
	#endregion // Control VueRuban (UIControl)
}

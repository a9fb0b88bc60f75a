using Lanlavik.Windows;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
	/// <summary>
	/// Code behind du Control SaisieDroitsControl
	/// </summary>
	public partial class SaisieDroitsControl : UIControl
	{
		#region Constructeurs
		/// <summary>
		/// Constructeur pour l'objet SaisieDroitsControl
		/// </summary>
		public SaisieDroitsControl()
		{
			// Initialisation du UserControl
			this.InitializeComponent();
		}
		#endregion //Constructeurs
	}
}

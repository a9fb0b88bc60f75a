using Lanlavik.Windows;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
	/// <summary>
	/// Code behind du Control ArbreFonctionnalitesControl
	/// </summary>
	public partial class ArbreFonctionnalitesControl : UIControl
	{
		#region Constructeurs
		/// <summary>
		/// Constructeur pour l'objet ArbreFonctionnalitesControl
		/// </summary>
		public ArbreFonctionnalitesControl()
		{
			// Initialisation du UserControl
			this.InitializeComponent();
		}
		#endregion //Constructeurs
	}
}

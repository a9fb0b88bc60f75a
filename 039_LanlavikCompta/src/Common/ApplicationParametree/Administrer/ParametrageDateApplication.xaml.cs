#region Usings

using System.Windows;
using System.Windows.Controls;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Controls;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Interaction logic for ParametrageDateApplication.xaml
	/// </summary>
	public partial class ParametrageDateApplication : UserControl
	{
		#region CTOR

		/// <summary>
		/// Constructeur par defaut
		/// </summary>
		public ParametrageDateApplication()
		{
			// Initialisation des composants
			InitializeComponent();
		}
		#endregion CTOR
	}
}

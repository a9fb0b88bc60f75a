#region Usings

using System.Windows;
using System.Windows.Input;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Interaction logic for GrilleDonneeCalculeeParametrage.xaml
	/// </summary>
	public partial class GrilleDonneeCalculeeParametrage : UIControl
	{
		#region CTOR

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public GrilleDonneeCalculeeParametrage()
		{
			// Initialisation des composants de l'UC
			InitializeComponent();
		}

		#endregion

		#region Evénements grille

		/// <summary>
		/// Gestion de les évènements BeginPreviewKeyDown de la grille des formules
		/// </summary>
		/// <!-- ================================================================== -->
		/// <param name="sender">Déclencheur de l'évènement</param>
		/// <param name="e">Informations sur l'évènement</param>
		/// <!-- ================================================================== -->
		private void xListeFormule_BeginPreviewKeyDown(
			object sender,
			BeginPreviewKeyDownEventArgs e)
		{
			// The formula editor decides from the focused element and the key whether the grid
			// keeps its own key handling; the result is written back so the grid skips its
			// navigation when the editor consumes the key. Focus is read here, not from sender,
			// because the key comes from the editor inside a cell.
			e.KeepExtendedDataGridBehavior =
				EditeurFormule.GrilleAvecEditeurFormuleBeginPreviewKeyDown(
					BindingHelper.GetFocusComponent(),
					e.Key);
		}

		#endregion
	}
}

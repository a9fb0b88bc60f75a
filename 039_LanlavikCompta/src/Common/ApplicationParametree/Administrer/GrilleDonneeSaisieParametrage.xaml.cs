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
	/// Interaction logic for GrilleDonneeSaisieParametrage.xaml
	/// </summary>
	public partial class GrilleDonneeSaisieParametrage : UIControl
	{
		#region CTOR

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public GrilleDonneeSaisieParametrage()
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
		private void xListeParametrage_BeginPreviewKeyDown(
			object sender,
			BeginPreviewKeyDownEventArgs e)
		{
			// Same rule as the calculated-data grid: the formula editor under focus decides
			// whether the extended grid still handles this key, so arrows and Enter stay inside
			// the formula text while it is being edited.
			e.KeepExtendedDataGridBehavior =
				EditeurFormule.GrilleAvecEditeurFormuleBeginPreviewKeyDown(
					BindingHelper.GetFocusComponent(),
					e.Key);
		}

		#endregion
	}
}

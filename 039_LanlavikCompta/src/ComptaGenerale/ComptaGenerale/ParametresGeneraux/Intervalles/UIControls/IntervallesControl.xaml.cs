
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.UIControls {
	/// <summary>
	/// Contrôle représentant la gestion des Intervalles pour le comportement de la
	/// famille de comptes
	/// </summary>
	public partial class IntervallesControl : Lanlavik.Windows.UIControl {

		/// <summary>
		/// Constructeur par défaut de la classe IntervallesControl
		/// </summary>
		public IntervallesControl() {
			// Loads the XAML, which creates the three grids and the xAfficherIntervModifiable
			// action; those named fields stay null until this runs.
			this.InitializeComponent();
		}
	}
}

using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Journaux
{
    /// <summary>
    /// Critères d'édition journaux
    /// </summary>
	public partial class CriteresEditionJournalUIControl : CriteresUIControlBase
	{
        /// <summary>
        /// Constructeur
        /// </summary>
		public CriteresEditionJournalUIControl()
		{
            this.InitializeComponent();

            // The handler is attached after InitializeComponent, because before that the named
            // button does not exist.
            this.xBoutonCriteresAvances.Click += new System.Windows.RoutedEventHandler(xBoutonCriteresAvances_Click);
		}

        /// <summary>
        /// Click sur la boutonCriteresAvances
        /// </summary>
        /// <param name="sender">Source de l'évènement</param>
        /// <param name="e">Evènement de l'évènement</param>
        private void xBoutonCriteresAvances_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The advanced criteria window is opened with the criteria type for journal printing.
            OuvrirFenetreCriteresAvances<CriteresEditionJournaux>();
        }

	}
}

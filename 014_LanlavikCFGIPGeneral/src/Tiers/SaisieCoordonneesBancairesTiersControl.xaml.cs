/*
 * User control that shows a set of CompteBancaireView items, supplied through the
 * CoordonneesBancaires dependency property, with a print button aimed at its grid.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data.GridPrinting;
using Lanlavik.Windows.Controls;

namespace Lanlavik.CFGIP.General.Tiers
{
    public partial class SaisieCoordonneesBancairesTiersControl : Lanlavik.Windows.UIControl
    {

		/// <summary>
		/// Defaults to null, and no change callback is registered.
		/// </summary>
		public static readonly DependencyProperty CoordonneesBancairesProperty =
           DependencyProperty.Register(nameof(CoordonneesBancaires), typeof(IEnumerable<CompteBancaireView>), typeof(SaisieCoordonneesBancairesTiersControl), new FrameworkPropertyMetadata(null));

        public SaisieCoordonneesBancairesTiersControl()
        {
            InitializeComponent();

            // The root container binds against the control itself, so its XAML can reach
            // CoordonneesBancaires directly.
            xConteneurRacine.DataContext = this;
            // The print button's command receives the grid as its parameter, so it prints that
            // grid.
            xImprimerCoordonneesBancaires.CommandParameter = xGridCoordonneesBancaires;
        }

		public IEnumerable<CompteBancaireView> CoordonneesBancaires
		{
			get { return (IEnumerable<CompteBancaireView>)GetValue(CoordonneesBancairesProperty); }
			set { SetValue(CoordonneesBancairesProperty, value); }
		}
        
    }
}

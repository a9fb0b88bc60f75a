/*
 * Company list control: a double-click on the grid confirms the selection by executing the Ok
 * command. It also exposes a dependency property, defaulting to None, that sets how the
 * filter-warning block is displayed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup
{
    /// <summary>
    /// Interaction logic for ListeChoixEntrepriseControl.xaml
    /// </summary>
    public partial class ListeChoixEntrepriseControl : UIControl
    {
        public ListeChoixEntrepriseControl()
        {
            this.InitializeComponent();
            // The handler is attached in the constructor because the grid field is only set once
            // InitializeComponent has loaded the XAML.
            xListeEntreprises.MouseDoubleClick += new MouseButtonEventHandler(xListeEntreprises_MouseDoubleClick);

        }

        private void xListeEntreprises_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // This control is passed as the command target, so Ok handling starts from here.
            // Setting Handled keeps the double-click from being processed further.
            UICommands.Ok.Execute(null, this);
            e.Handled = true;

        }

        public DataInformationBlockDisplayMode AfficherAvertissementFiltres
        {
            get { return (DataInformationBlockDisplayMode)GetValue(AfficherAvertissementFiltresProperty); }
            set { SetValue(AfficherAvertissementFiltresProperty, value); }
        }
        [SuppressMessage("Microsoft.Performance", "CS0169:FieldIsNeverUsed", Justification = "Valeur par défaut de DepandedProperty dans le DataGrid. Utilisé dans le fichier Xaml")]
        public static readonly DependencyProperty AfficherAvertissementFiltresProperty =
            DependencyProperty.Register("AfficherAvertissementFiltres", typeof(DataInformationBlockDisplayMode), typeof(ListeChoixEntrepriseControl), new PropertyMetadata(DataInformationBlockDisplayMode.None));
    }
}

using System;
using System.Windows;
using System.Windows.Input;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
   /// Logique d'interaction pour FiltreDonneeDefinitionControl.xaml
   /// </summary>
    public partial class FiltreDonneeDefinitionControl
    {
        /// <summary>
        /// Nom du groupe (application) du filtre.
        /// </summary>
        public static readonly DependencyProperty GroupNameProperty = DependencyProperty.Register("GroupName", typeof(string), typeof(FiltreDonneeDefinitionControl), new PropertyMetadata(null));

        /// <summary>
        /// Préfixe du chemin des propriétés du filtre dans le contexte de données.
        /// </summary>
        public static readonly DependencyProperty PrefixPropertyPathForFilterProperty = DependencyProperty.Register("PrefixPropertyPathForFilter", typeof(string), typeof(FiltreDonneeDefinitionControl), new PropertyMetadata(null));

        /// <summary>
        /// Constructeur
        /// </summary>
        public FiltreDonneeDefinitionControl()
        {
            // The filter lookups exist only after this call.
            this.InitializeComponent();
            this.PreviewKeyDown += FiltreDonneeDefinitionControl_PreviewKeyDown;
        }

        /// <summary>
        /// Se produit quand l'utilisateur demande la recherche (touche Entrée dans le filtre).
        /// </summary>
        public event EventHandler SearchRequested;

        /// <summary>
        /// Obtient ou définit le nom du groupe (application) du filtre.
        /// </summary>
        public string GroupName
        {
            get { return (string)GetValue(GroupNameProperty); }
            set { SetValue(GroupNameProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le préfixe du chemin des propriétés du filtre.
        /// </summary>
        public string PrefixPropertyPathForFilter
        {
            get { return (string)GetValue(PrefixPropertyPathForFilterProperty); }
            set { SetValue(PrefixPropertyPathForFilterProperty, value); }
        }

        private void FiltreDonneeDefinitionControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                SearchRequested?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

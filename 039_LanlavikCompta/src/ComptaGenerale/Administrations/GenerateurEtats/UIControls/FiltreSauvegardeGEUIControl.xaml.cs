using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Filtre de la sauvegarde du générateur d'états (périmètre, numéros de bug) et liste des états et formes à sauvegarder.
    /// </summary>
    public partial class FiltreSauvegardeGEUIControl : UIControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public FiltreSauvegardeGEUIControl()
        {
            InitializeComponent();
        }
    }
}

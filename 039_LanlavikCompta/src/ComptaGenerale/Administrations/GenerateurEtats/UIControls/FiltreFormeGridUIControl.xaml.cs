using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Filtre de la consultation des formes (périmètre, chaîne contenue, type de forme, état cible, statut de version, catégorie de revenu).
    /// </summary>
    public partial class FiltreFormeGridUIControl : UIControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public FiltreFormeGridUIControl()
        {
            InitializeComponent();
        }
    }
}

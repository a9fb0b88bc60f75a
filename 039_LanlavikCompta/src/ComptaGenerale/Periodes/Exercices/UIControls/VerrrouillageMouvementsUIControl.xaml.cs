using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIControls
{
    /// <summary>
    /// UIControl du verrouillage/déverrouillage des mouvements : sens de l'opération, période et
    /// intervalle de comptes. Le DataContext est la vue VerrouillageMouvementsUIView.
    /// </summary>
    public partial class VerrrouillageMouvementsUIControl : UIControl
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public VerrrouillageMouvementsUIControl()
        {
            this.InitializeComponent();
        }
    }
}

using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls
{
    /// <summary>
    /// Groupe d'onglets contextuels du ruban affiché par l'aperçu d'une édition : le moteur de rendu
    /// le demande à l'ouverture de l'aperçu et y place les onglets de la prévisualisation.
    /// </summary>
    public class ApercuEditionContextualToolBar : ToolBarContextualTabGroupAction
    {
    }
}

using Lanlavik.Windows;

namespace Lanlavik.Progiciel.Windows
{
    /// <summary>
    /// Formulaire du progiciel : base des écrans (racine XAML &lt;UIForm&gt;) gérés par le <see cref="UIManager"/>.
    /// </summary>
    public class UIForm : UIFormBase
    {
    }
}

using System.Collections.ObjectModel;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Chaîne des éléments qui avaient le focus, de l'élément le plus intérieur au plus extérieur.
    /// </summary>
    public class FocusManagerContextCollection : Collection<FocusManagerContext>
    {
    }
}

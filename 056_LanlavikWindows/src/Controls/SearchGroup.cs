using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Groupe des critères de recherche d'un écran de consultation (zone filtre d'un <see cref="DisplayDataControl"/>) :
    /// il présente son contenu, le tableau des critères.
    /// </summary>
    public class SearchGroup : ContentControl
    {
        /// <summary>
        /// Le groupe ne prend pas le focus : ce sont ses critères qui le prennent.
        /// </summary>
        public SearchGroup()
        {
            Focusable = false;
            IsTabStop = false;
        }
    }
}

using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Énumère les enfants visuels directs d'un élément.
    /// </summary>
    internal class VisualTreeChildren : IEnumerable<DependencyObject>
    {
        private readonly DependencyObject _parent;

        /// <summary>
        /// Initialise l'énumération des enfants visuels de l'élément donné.
        /// </summary>
        public VisualTreeChildren(DependencyObject parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Retourne les enfants visuels dans l'ordre de l'arbre ; aucun si l'élément n'est pas un visuel.
        /// </summary>
        public IEnumerator<DependencyObject> GetEnumerator()
        {
            if (_parent is Visual || _parent is System.Windows.Media.Media3D.Visual3D)
            {
                int count = VisualTreeHelper.GetChildrenCount(_parent);
                for (int i = 0; i < count; i++)
                {
                    yield return VisualTreeHelper.GetChild(_parent, i);
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

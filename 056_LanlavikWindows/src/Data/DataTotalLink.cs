using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Lien entre une propriété d'affichage et un total d'une liste (DataTotal) : la clé du total,
    /// le chemin qui mène de la cible au DataTotal, et l'affichage de zéro quand le total est vide.
    /// </summary>
    public class DataTotalLink
    {
        /// <summary>
        /// Obtient ou définit la clé du total à afficher.
        /// </summary>
        public string TotalKey { get; set; }

        /// <summary>
        /// Obtient ou définit le chemin, depuis l'objet cible, du DataTotal qui porte le total.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Obtient ou définit si un total vide s'affiche comme zéro.
        /// </summary>
        public bool DisplayZeroWhenNull { get; set; }

        /// <summary>
        /// Crée la liaison qui donne à la propriété de la cible la valeur du total.
        /// </summary>
        /// <param name="target">L'objet cible.</param>
        /// <param name="property">La propriété liée.</param>
        /// <param name="path">Le chemin, depuis la cible, du DataTotal.</param>
        /// <param name="criterias">Les critères du total (valeurs des regroupements), ou null.</param>
        /// <returns>La liaison, ou null sans chemin ni clé.</returns>
        public virtual BindingBase CreateBinding(DependencyObject target, DependencyProperty property, string path, IList<object> criterias)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(TotalKey))
            {
                return null;
            }
            return new BindingOnDataTotal(target, path, this, criterias);
        }
    }
}

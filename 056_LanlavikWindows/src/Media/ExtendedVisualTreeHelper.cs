using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Lanlavik.Windows.Media
{
    /// <summary>
    /// Recherches dans l'arbre visuel (et logique, pour les éléments qui n'y sont pas) : parents, enfants,
    /// composant réel d'une partie de modèle.
    /// </summary>
    public static class ExtendedVisualTreeHelper
    {
        #region Parents

        /// <summary>
        /// Retourne le premier parent de <paramref name="element"/> du type spécifié, ou null.
        /// </summary>
        /// <param name="type">Type recherché.</param>
        /// <param name="element">Élément de départ (exclu de la recherche).</param>
        public static DependencyObject GetParentByType(Type type, DependencyObject element)
        {
            DependencyObject parent = GetParent(element);
            while (parent != null && !type.IsInstanceOfType(parent))
            {
                parent = GetParent(parent);
            }

            return parent;
        }

        /// <summary>
        /// Retourne le premier parent de <paramref name="element"/> du type <typeparamref name="T"/>, ou null.
        /// </summary>
        public static T GetParentByType<T>(this DependencyObject element) where T : DependencyObject
        {
            return GetParentByType(typeof(T), element) as T;
        }

        /// <summary>
        /// Retourne le parent de <paramref name="element"/> du type <typeparamref name="T"/> le plus haut dans l'arbre, ou null.
        /// </summary>
        public static T GetHigtestParentByType<T>(DependencyObject element) where T : DependencyObject
        {
            T highest = null;
            T parent = GetParentByType<T>(element);
            while (parent != null)
            {
                highest = parent;
                parent = GetParentByType<T>(parent);
            }

            return highest;
        }

        #endregion

        #region Enfants

        /// <summary>
        /// Retourne les enfants visuels directs de <paramref name="parent"/>.
        /// </summary>
        public static IEnumerable<DependencyObject> GetChildren(this DependencyObject parent)
        {
            int count = IsVisual(parent) ? VisualTreeHelper.GetChildrenCount(parent) : 0;
            for (int i = 0; i < count; i++)
            {
                yield return VisualTreeHelper.GetChild(parent, i);
            }
        }

        /// <summary>
        /// Retourne le premier descendant visuel de <paramref name="parent"/> du type spécifié (parcours en profondeur), ou null.
        /// </summary>
        /// <param name="type">Type recherché.</param>
        /// <param name="parent">Élément de départ (exclu de la recherche).</param>
        public static DependencyObject GetChildByType(Type type, DependencyObject parent)
        {
            if (!IsVisual(parent))
            {
                return null;
            }

            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (type.IsInstanceOfType(child))
                {
                    return child;
                }

                DependencyObject found = GetChildByType(type, child);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Retourne le premier descendant visuel de <paramref name="parent"/> du type <typeparamref name="T"/>, ou null.
        /// </summary>
        public static T GetChildByType<T>(DependencyObject parent) where T : DependencyObject
        {
            return GetChildByType(typeof(T), parent) as T;
        }

        /// <summary>
        /// Retourne le premier descendant visuel de <paramref name="parent"/> du type <typeparamref name="T"/>
        /// portant le nom spécifié, ou null.
        /// </summary>
        public static T GetChildByName<T>(DependencyObject parent, string name) where T : FrameworkElement
        {
            if (!IsVisual(parent))
            {
                return null;
            }

            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T typedChild = child as T;
                if (typedChild != null && typedChild.Name == name)
                {
                    return typedChild;
                }

                T found = GetChildByName<T>(child, name);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Retourne le premier descendant visuel de <paramref name="parent"/> du type <typeparamref name="T"/>
        /// (parcours en profondeur), ou null.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            return GetChildByType<T>(parent);
        }

        /// <summary>
        /// Retourne le descendant visuel de <paramref name="parent"/> du type <typeparamref name="T"/> le plus proche
        /// (parcours en largeur), ou null.
        /// </summary>
        public static T FindFirstChild<T>(DependencyObject parent) where T : DependencyObject
        {
            Queue<DependencyObject> queue = new Queue<DependencyObject>();
            queue.Enqueue(parent);
            while (queue.Count > 0)
            {
                DependencyObject current = queue.Dequeue();
                if (!IsVisual(current))
                {
                    continue;
                }

                int count = VisualTreeHelper.GetChildrenCount(current);
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(current, i);
                    T typedChild = child as T;
                    if (typedChild != null)
                    {
                        return typedChild;
                    }

                    queue.Enqueue(child);
                }
            }

            return null;
        }

        #endregion

        #region Composant réel

        /// <summary>
        /// Retourne le composant réel de <paramref name="element"/> : le contrôle le plus externe dont il est une partie de
        /// modèle ou un élément interne enregistré (<see cref="RealComponentManager"/>), l'élément lui-même sinon. Pour un élément de contenu (<see cref="FrameworkContentElement"/>), part du
        /// premier <see cref="FrameworkElement"/> qui le contient.
        /// </summary>
        public static FrameworkElement GetRealComponent(this IFrameworkInputElement element)
        {
            DependencyObject current = element as DependencyObject;
            while (current != null && !(current is FrameworkElement))
            {
                current = GetParent(current);
            }

            FrameworkElement component = current as FrameworkElement;
            while (component != null)
            {
                FrameworkElement owner = RealComponentManager.GetRealComponent(component) ?? component.TemplatedParent as FrameworkElement;
                if (owner == null)
                {
                    break;
                }

                component = owner;
            }

            return component;
        }

        #endregion

        private static bool IsVisual(DependencyObject element)
        {
            return element is Visual || element is Visual3D;
        }

        /// <summary>
        /// Parent visuel, ou parent logique pour les éléments hors de l'arbre visuel.
        /// </summary>
        private static DependencyObject GetParent(DependencyObject element)
        {
            if (element == null)
            {
                return null;
            }

            if (IsVisual(element))
            {
                DependencyObject visualParent = VisualTreeHelper.GetParent(element);
                if (visualParent != null)
                {
                    return visualParent;
                }
            }

            FrameworkContentElement contentElement = element as FrameworkContentElement;
            if (contentElement != null)
            {
                return contentElement.Parent;
            }

            return LogicalTreeHelper.GetParent(element);
        }
    }
}

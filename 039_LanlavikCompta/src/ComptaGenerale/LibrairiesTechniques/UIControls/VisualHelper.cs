/*
 * Tests whether one element lies inside another by walking the visual tree upward.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls
{
    public static class VisualHelper
    {
        /// <summary>
        /// Returns true when elementRechercher is elementCourant itself or any visual ancestor of
        /// it. Each recursive call climbs one parent, and the walk stops with false at the root or
        /// on null.
        /// </summary>
        public static bool EstEnfantDe(DependencyObject elementCourant, DependencyObject elementRechercher)
        {
            if (elementCourant == null)
                return false;
            if (elementCourant == elementRechercher)
                return true;
            DependencyObject parent = VisualTreeHelper.GetParent(elementCourant);
            if (parent == null)
                return false;
            return EstEnfantDe(parent, elementRechercher);
        }
    }
}

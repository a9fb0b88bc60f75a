using System.Linq;
using System.Windows;
using Microsoft.Windows.Controls.Ribbon;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Ruban des fenêtres de l'application : barre d'accès rapide masquable, ouverture du ruban
    /// réduit, onglet visible par défaut et retrait d'un groupe d'onglets contextuels.
    /// </summary>
    public class ExtendedRibbon : Ribbon
    {
        /// <summary>
        /// DependencyProperty attachée qui indique si la barre d'accès rapide du ruban est visible.
        /// </summary>
        public static readonly DependencyProperty IsQATVisibleProperty =
            DependencyProperty.RegisterAttached("IsQATVisible", typeof(bool), typeof(ExtendedRibbon), new FrameworkPropertyMetadata(true, IsQATVisible_Changed));

        static ExtendedRibbon()
        {
            QuickAccessToolBarProperty.OverrideMetadata(typeof(ExtendedRibbon), new FrameworkPropertyMetadata(null, QuickAccessToolBar_Changed));
        }

        /// <summary>
        /// Indique si la barre d'accès rapide du ruban est visible.
        /// </summary>
        public static bool GetIsQATVisible(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsQATVisibleProperty);
        }

        /// <summary>
        /// Affiche ou masque la barre d'accès rapide du ruban.
        /// </summary>
        public static void SetIsQATVisible(DependencyObject obj, bool value)
        {
            obj.SetValue(IsQATVisibleProperty, value);
        }

        /// <summary>
        /// Indique si le ruban réduit est déroulé.
        /// </summary>
        public bool IsOpen
        {
            get { return IsDropDownOpen; }
            set { IsDropDownOpen = value; }
        }

        /// <summary>
        /// Indique si le ruban est placé dans une fenêtre.
        /// </summary>
        public bool HasWindow()
        {
            return Window.GetWindow(this) != null;
        }

        /// <summary>
        /// Retire du ruban le groupe d'onglets contextuels, pour qu'il puisse être placé dans un autre ruban.
        /// </summary>
        public void RemoveTab(RibbonContextualTabGroup contextualTabGroup)
        {
            if (SelectedTab != null && contextualTabGroup.Tabs.Contains(SelectedTab))
            {
                SelectedTab = null;
            }
            ContextualTabGroups.Remove(contextualTabGroup);
        }

        /// <summary>
        /// Premier onglet visible du ruban, ou null.
        /// </summary>
        public RibbonTab GetFirstVisibleTab()
        {
            return Tabs.OfType<RibbonTab>().FirstOrDefault(tab => tab.Visibility == Visibility.Visible);
        }

        private static void IsQATVisible_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ribbon = d as ExtendedRibbon;
            if (ribbon != null)
            {
                ribbon.UpdateQuickAccessToolBarVisibility();
            }
        }

        private static void QuickAccessToolBar_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedRibbon)d).UpdateQuickAccessToolBarVisibility();
        }

        private void UpdateQuickAccessToolBarVisibility()
        {
            if (QuickAccessToolBar != null)
            {
                QuickAccessToolBar.Visibility = GetIsQATVisible(this) ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}

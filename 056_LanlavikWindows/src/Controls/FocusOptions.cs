using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Options de focus posées sur les contrôles d'un écran : premier contrôle à recevoir le focus, contrôle qui
    /// reçoit le focus à la place d'un conteneur, suppression du cadre de focus, colonne à mettre en avant.
    /// </summary>
    public static class FocusOptions
    {
        /// <summary>
        /// Identifie la propriété attachée IsFirstFocus : le contrôle reçoit le focus au chargement de l'écran.
        /// </summary>
        public static readonly DependencyProperty IsFirstFocusProperty =
            DependencyProperty.RegisterAttached("IsFirstFocus", typeof(bool), typeof(FocusOptions), new PropertyMetadata(false, OnIsFirstFocusChanged));

        /// <summary>
        /// Identifie la propriété attachée FocusOn : nom du contrôle qui reçoit le focus donné au conteneur.
        /// </summary>
        public static readonly DependencyProperty FocusOnProperty =
            DependencyProperty.RegisterAttached("FocusOn", typeof(string), typeof(FocusOptions), new PropertyMetadata(null, OnFocusOnChanged));

        /// <summary>
        /// Identifie la propriété attachée RemoveMarker : le contrôle n'affiche pas de cadre de focus.
        /// </summary>
        public static readonly DependencyProperty RemoveMarkerProperty =
            DependencyProperty.RegisterAttached("RemoveMarker", typeof(bool), typeof(FocusOptions), new PropertyMetadata(false, OnRemoveMarkerChanged));

        /// <summary>
        /// Identifie la propriété attachée IsHotSpot : la colonne ou le contrôle est un point d'entrée de la saisie.
        /// </summary>
        public static readonly DependencyProperty IsHotSpotProperty =
            DependencyProperty.RegisterAttached("IsHotSpot", typeof(bool), typeof(FocusOptions), new PropertyMetadata(false));

        public static bool GetIsFirstFocus(DependencyObject element)
        {
            return (bool)element.GetValue(IsFirstFocusProperty);
        }

        public static void SetIsFirstFocus(DependencyObject element, bool value)
        {
            element.SetValue(IsFirstFocusProperty, value);
        }

        public static string GetFocusOn(DependencyObject element)
        {
            return (string)element.GetValue(FocusOnProperty);
        }

        public static void SetFocusOn(DependencyObject element, string value)
        {
            element.SetValue(FocusOnProperty, value);
        }

        public static bool GetRemoveMarker(DependencyObject element)
        {
            return (bool)element.GetValue(RemoveMarkerProperty);
        }

        public static void SetRemoveMarker(DependencyObject element, bool value)
        {
            element.SetValue(RemoveMarkerProperty, value);
        }

        public static bool GetIsHotSpot(DependencyObject element)
        {
            return (bool)element.GetValue(IsHotSpotProperty);
        }

        public static void SetIsHotSpot(DependencyObject element, bool value)
        {
            element.SetValue(IsHotSpotProperty, value);
        }

        private static void OnIsFirstFocusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as FrameworkElement;
            if (element == null || !(bool)e.NewValue)
                return;
            // Le focus est donné une fois l'écran affiché.
            element.Loaded += (sender, args) =>
            {
                if (GetIsFirstFocus(element))
                    element.Dispatcher.BeginInvoke(DispatcherPriority.Input, new System.Action(() => element.Focus()));
            };
        }

        private static void OnFocusOnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as FrameworkElement;
            if (element == null)
                return;
            element.GotKeyboardFocus -= Conteneur_GotKeyboardFocus;
            if (!string.IsNullOrEmpty(e.NewValue as string))
                element.GotKeyboardFocus += Conteneur_GotKeyboardFocus;
        }

        private static void Conteneur_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var conteneur = (FrameworkElement)sender;
            // Seul le focus donné au conteneur lui-même est renvoyé vers le contrôle nommé.
            if (!ReferenceEquals(e.NewFocus, conteneur))
                return;
            var cible = conteneur.FindName(GetFocusOn(conteneur)) as IInputElement;
            if (cible != null)
                cible.Focus();
        }

        private static void OnRemoveMarkerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as FrameworkElement;
            if (element != null && (bool)e.NewValue)
                element.FocusVisualStyle = null;
        }
    }
}

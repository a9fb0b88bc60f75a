/*
 * Attached properties let XAML push contract preferences onto controls, and each change callback
 * turns the value into the control's own property. Visibility goes to UIElement or ActionBase,
 * mandatory to a writable IsRequired property found by name, read-only to a writable IsReadOnly or
 * else to IsEnabled inverted, and expansion to DisplayDataControl or Expander. SelectedItem binds
 * two-way by default: setting it selects in a Selector, and the selector's own SelectionChanged
 * writes the user's choice back. GridToUIConfig and UIConfigToGrid only store values; nothing here
 * reads them. Callbacks run only on a change, so a control left at the default (true for
 * IsVisible, false or null otherwise) gets no callback.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Preference
{
    /// <summary>
    /// Propriétés attachées par lesquelles les écrans des contrats appliquent les préférences à leurs contrôles
    /// (visibilité, saisie obligatoire, lecture seule, filtre déplié, onglet courant, configuration des grilles),
    /// et commande des préférences.
    /// </summary>
    public partial class ManagerPreferenceContrat
    {
        #region Commands

        /// <summary>
        /// Ouvre les préférences des contrats.
        /// </summary>
        public static readonly RoutedCommand PreferencesCommand = new RoutedCommand("PreferencesCommand", typeof(ManagerPreferenceContrat));

        #endregion Commands

        #region Attached properties

        /// <summary>
        /// Identifie la propriété attachée IsVisible.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.RegisterAttached("IsVisible", typeof(bool), typeof(ManagerPreferenceContrat), new PropertyMetadata(true, OnIsVisibleChanged));

        /// <summary>
        /// Identifie la propriété attachée IsMandatory.
        /// </summary>
        public static readonly DependencyProperty IsMandatoryProperty =
            DependencyProperty.RegisterAttached("IsMandatory", typeof(bool), typeof(ManagerPreferenceContrat), new PropertyMetadata(false, OnIsMandatoryChanged));

        /// <summary>
        /// Identifie la propriété attachée IsReadOnly.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.RegisterAttached("IsReadOnly", typeof(bool), typeof(ManagerPreferenceContrat), new PropertyMetadata(false, OnIsReadOnlyChanged));

        /// <summary>
        /// Identifie la propriété attachée IsExpanded.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.RegisterAttached("IsExpanded", typeof(bool), typeof(ManagerPreferenceContrat), new PropertyMetadata(false, OnIsExpandedChanged));

        /// <summary>
        /// Identifie la propriété attachée SelectedItem.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.RegisterAttached("SelectedItem", typeof(object), typeof(ManagerPreferenceContrat), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));

        /// <summary>
        /// Identifie la propriété attachée GridToUIConfig : configuration de l'écran où la grille garde sa mise en forme.
        /// </summary>
        public static readonly DependencyProperty GridToUIConfigProperty =
            DependencyProperty.RegisterAttached("GridToUIConfig", typeof(object), typeof(ManagerPreferenceContrat), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété attachée UIConfigToGrid : configuration de l'écran d'où la grille reprend sa mise en forme.
        /// </summary>
        public static readonly DependencyProperty UIConfigToGridProperty =
            DependencyProperty.RegisterAttached("UIConfigToGrid", typeof(object), typeof(ManagerPreferenceContrat), new PropertyMetadata(null));

        /// <summary>
        /// The Get/Set pair follows the WPF naming that XAML needs for attached property syntax;
        /// the bool unboxing cannot fail because the property is registered as bool with a bool
        /// default.
        /// </summary>
        public static bool GetIsVisible(DependencyObject element)
        {
            return (bool)element.GetValue(IsVisibleProperty);
        }

        public static void SetIsVisible(DependencyObject element, bool value)
        {
            element.SetValue(IsVisibleProperty, value);
        }

        public static bool GetIsMandatory(DependencyObject element)
        {
            return (bool)element.GetValue(IsMandatoryProperty);
        }

        public static void SetIsMandatory(DependencyObject element, bool value)
        {
            element.SetValue(IsMandatoryProperty, value);
        }

        public static bool GetIsReadOnly(DependencyObject element)
        {
            return (bool)element.GetValue(IsReadOnlyProperty);
        }

        public static void SetIsReadOnly(DependencyObject element, bool value)
        {
            element.SetValue(IsReadOnlyProperty, value);
        }

        public static bool GetIsExpanded(DependencyObject element)
        {
            return (bool)element.GetValue(IsExpandedProperty);
        }

        public static void SetIsExpanded(DependencyObject element, bool value)
        {
            element.SetValue(IsExpandedProperty, value);
        }

        public static object GetSelectedItem(DependencyObject element)
        {
            return element.GetValue(SelectedItemProperty);
        }

        public static void SetSelectedItem(DependencyObject element, object value)
        {
            element.SetValue(SelectedItemProperty, value);
        }

        public static object GetGridToUIConfig(DependencyObject element)
        {
            return element.GetValue(GridToUIConfigProperty);
        }

        public static void SetGridToUIConfig(DependencyObject element, object value)
        {
            element.SetValue(GridToUIConfigProperty, value);
        }

        public static object GetUIConfigToGrid(DependencyObject element)
        {
            return element.GetValue(UIConfigToGridProperty);
        }

        public static void SetUIConfigToGrid(DependencyObject element, object value)
        {
            element.SetValue(UIConfigToGridProperty, value);
        }

        #endregion Attached properties

        #region Callbacks

        private static void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // False maps to Collapsed rather than Hidden, so the element also gives up its layout
            // space.
            Visibility visibilite = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
            var element = d as UIElement;
            if (element != null)
            {
                element.Visibility = visibilite;
                // The return stops a UIElement from also being tested as an ActionBase.
                return;
            }
            // A target that is not a UIElement is handled only if it is an ActionBase; any other
            // object keeps the value but nothing changes on it.
            var action = d as Lanlavik.Windows.Input.Primitives.ActionBase;
            if (action != null)
                action.Visibility = visibilite;
        }

        /// <summary>
        /// FromName returns null when the control's type registers no dependency property called
        /// IsRequired, so such controls are left unchanged.
        /// </summary>
        private static void OnIsMandatoryChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Un contrôle qui a une saisie obligatoire (IsRequired) la reçoit.
            DependencyPropertyDescriptor obligatoire = DependencyPropertyDescriptor.FromName("IsRequired", d.GetType(), d.GetType());
            // A read-only descriptor is skipped because SetValue on a read-only dependency
            // property throws.
            if (obligatoire != null && !obligatoire.IsReadOnly)
                d.SetValue(obligatoire.DependencyProperty, e.NewValue);
        }

        /// <summary>
        /// For example, IsReadOnly=True on a TextBox sets TextBox.IsReadOnly, while on a Button,
        /// which has no IsReadOnly property, it sets IsEnabled to false.
        /// </summary>
        private static void OnIsReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Un contrôle qui a une lecture seule la reçoit ; un autre est désactivé.
            DependencyPropertyDescriptor lectureSeule = DependencyPropertyDescriptor.FromName("IsReadOnly", d.GetType(), d.GetType());
            if (lectureSeule != null && !lectureSeule.IsReadOnly)
            {
                d.SetValue(lectureSeule.DependencyProperty, e.NewValue);
                // The return keeps a control with its own read-only property enabled, so it can
                // still be focused and scrolled.
                return;
            }
            var element = d as UIElement;
            if (element != null)
                element.IsEnabled = !(bool)e.NewValue;
        }

        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // DisplayDataControl is tested first and gets its filter panel expanded or folded; any
            // type other than these two is ignored.
            var affichage = d as DisplayDataControl;
            if (affichage != null)
            {
                affichage.IsFilterExpanded = (bool)e.NewValue;
                return;
            }
            var expandeur = d as Expander;
            if (expandeur != null)
                expandeur.IsExpanded = (bool)e.NewValue;
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // On a non-selector the value is stored but never applied.
            var selecteur = d as Selector;
            if (selecteur == null)
                return;
            // La sélection de l'utilisateur revient à la propriété (et à sa source) une seule fois par contrôle.
            selecteur.SelectionChanged -= Selecteur_SelectionChanged;
            // Removing before adding keeps exactly one handler per selector, although this
            // callback runs on every change of the property.
            selecteur.SelectionChanged += Selecteur_SelectionChanged;
            // An int is taken as an index (2 selects the third item), not as an item; a null value
            // leaves the current selection untouched, and the reference check avoids setting the
            // same object again.
            if (e.NewValue is int)
                selecteur.SelectedIndex = (int)e.NewValue;
            else if (e.NewValue != null && !ReferenceEquals(selecteur.SelectedItem, e.NewValue))
                selecteur.SelectedItem = e.NewValue;
        }

        private static void Selecteur_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The cast holds because the handler is attached only in OnSelectedItemChanged, after
            // the Selector test. SetCurrentValue changes the value without removing a binding, so
            // the two-way binding carries it to its source. The reference check skips a write when
            // the property already holds that item. The write runs OnSelectedItemChanged again,
            // which finds the same item selected and does not select it again. If the property
            // held an int index, it now holds the item object instead.
            var selecteur = (Selector)sender;
            // Seuls les changements du sélecteur lui-même comptent, pas ceux de ses contrôles enfants.
            if (ReferenceEquals(sender, e.OriginalSource) && !ReferenceEquals(GetSelectedItem(selecteur), selecteur.SelectedItem))
                selecteur.SetCurrentValue(SelectedItemProperty, selecteur.SelectedItem);
        }

        #endregion Callbacks
    }
}

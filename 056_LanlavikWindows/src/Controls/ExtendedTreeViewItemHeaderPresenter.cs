using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Lanlavik.Windows.Media;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Présentateur de l'en-tête d'un ExtendedTreeViewItem : il reçoit le focus de l'arbre, sélectionne
    /// son élément au clic et exécute la commande du descripteur ; en sélection par case à cocher,
    /// le clic coche ou décoche l'en-tête.
    /// </summary>
    public class ExtendedTreeViewItemHeaderPresenter : ButtonBase
    {
        /// <summary>
        /// Identifie la propriété IsSelectableByCheck.
        /// </summary>
        public static readonly DependencyProperty IsSelectableByCheckProperty =
            DependencyProperty.Register("IsSelectableByCheck", typeof(bool), typeof(ExtendedTreeViewItemHeaderPresenter), new FrameworkPropertyMetadata(false));

        static ExtendedTreeViewItemHeaderPresenter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedTreeViewItemHeaderPresenter), new FrameworkPropertyMetadata(typeof(ExtendedTreeViewItemHeaderPresenter)));
            FocusableProperty.OverrideMetadata(typeof(ExtendedTreeViewItemHeaderPresenter), new FrameworkPropertyMetadata(true));
        }

        /// <summary>
        /// Obtient ou définit si le clic sur l'en-tête coche sa case plutôt que de seulement sélectionner l'élément.
        /// </summary>
        public bool IsSelectableByCheck
        {
            get { return (bool)GetValue(IsSelectableByCheckProperty); }
            set { SetValue(IsSelectableByCheckProperty, value); }
        }

        /// <summary>
        /// Obtient l'élément de l'arbre qui porte l'en-tête.
        /// </summary>
        public ExtendedTreeViewItem ExtendedTreeViewItem
        {
            get
            {
                DependencyObject current = VisualTreeHelper.GetParent(this);
                while (current != null && !(current is ExtendedTreeViewItem))
                {
                    current = VisualTreeHelper.GetParent(current);
                }
                return current as ExtendedTreeViewItem;
            }
        }

        /// <summary>
        /// Le focus clavier sur l'en-tête sélectionne son élément.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this)
            {
                SelectItem();
            }
        }

        /// <summary>
        /// Le clic sélectionne l'élément (et coche l'en-tête en sélection par case), puis exécute la commande.
        /// </summary>
        protected override void OnClick()
        {
            SelectItem();

            if (IsSelectableByCheck)
            {
                var header = ExtendedVisualTreeHelper.GetChildByType(typeof(ExtendedTreeViewItemHeaderControl), this) as ExtendedTreeViewItemHeaderControl;
                if (header != null && header.HasCheckBox && !header.HeaderIsReadOnly)
                {
                    header.IsSelected = !(header.IsSelected ?? false);
                }
            }

            base.OnClick();
        }

        private void SelectItem()
        {
            ExtendedTreeViewItem item = ExtendedTreeViewItem;
            if (item != null && !item.IsSelected)
            {
                item.IsSelected = true;
            }
        }
    }
}

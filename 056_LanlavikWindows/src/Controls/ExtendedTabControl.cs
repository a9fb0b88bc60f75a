using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Contrôle à onglets dont le changement d'onglet peut être annulé.
    /// </summary>
    public class ExtendedTabControl : TabControl
    {
        private bool _isRestoringSelection;

        /// <summary>
        /// DependencyProperty de la propriété <see cref="IsExpanded"/>.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(ExtendedTabControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Indique si le contenu des onglets est déplié.
        /// </summary>
        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété <see cref="Mode"/>.
        /// </summary>
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(FolderControlMode), typeof(ExtendedTabControl), new FrameworkPropertyMetadata(FolderControlMode.Normal));

        /// <summary>
        /// Mode d'utilisation du contrôle.
        /// </summary>
        public FolderControlMode Mode
        {
            get { return (FolderControlMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        /// Se produit avant qu'un autre onglet soit sélectionné ; le changement peut être annulé.
        /// </summary>
        public event SelectionChangingEventHandler SelectionChanging;

        /// <summary>
        /// Crée un <see cref="ExtendedTabItem"/> pour les éléments qui ne sont pas des onglets.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ExtendedTabItem();
        }

        /// <summary>
        /// Indique si l'élément est son propre conteneur.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TabItem;
        }

        /// <summary>
        /// Lève <see cref="SelectionChanging"/> et rétablit l'onglet précédent si le changement est annulé.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (_isRestoringSelection)
            {
                return;
            }

            if (e.RemovedItems.Count == 1 && e.AddedItems.Count == 1)
            {
                object previous = e.RemovedItems[0];
                var args = new SelectionChangingEventArgs(GetTabItem(previous), GetTabItem(e.AddedItems[0]));
                OnSelectionChanging(args);
                if (args.Cancel)
                {
                    _isRestoringSelection = true;
                    try
                    {
                        SelectedItem = previous;
                    }
                    finally
                    {
                        _isRestoringSelection = false;
                    }
                    e.Handled = true;
                    return;
                }
            }

            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// Lève l'évènement <see cref="SelectionChanging"/>.
        /// </summary>
        protected virtual void OnSelectionChanging(SelectionChangingEventArgs e)
        {
            SelectionChanging?.Invoke(this, e);
        }

        private ExtendedTabItem GetTabItem(object item)
        {
            return item as ExtendedTabItem ?? ItemContainerGenerator.ContainerFromItem(item) as ExtendedTabItem;
        }
    }
}

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Structure de ruban d'un formulaire : dans le contenu du formulaire, elle regroupe les actions de ruban
    /// (onglets, groupes) et les éléments affichés. Les actions sont confiées au formulaire hôte
    /// (<see cref="UIFormBase.ToolBarActions"/>) dès que la structure y est chargée ; les éléments visuels sont
    /// empilés, le dernier occupant la place restante.
    /// </summary>
    [ContentProperty("Items")]
    public class RibbonStructure : DockPanel
    {
        private readonly ObservableCollection<object> _items = new ObservableCollection<object>();

        private readonly List<ToolBarActionBase> _actions = new List<ToolBarActionBase>();

        /// <summary>
        /// Constructeur.
        /// </summary>
        public RibbonStructure()
        {
            _items.CollectionChanged += Items_CollectionChanged;
            Loaded += RibbonStructure_Loaded;
        }

        /// <summary>
        /// Actions de ruban et éléments visuels déclarés dans la structure.
        /// </summary>
        public ObservableCollection<object> Items
        {
            get { return _items; }
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (object item in e.OldItems)
                {
                    if (item is UIElement)
                        Children.Remove((UIElement)item);
                    else if (item is ToolBarActionBase)
                        _actions.Remove((ToolBarActionBase)item);
                }
            }

            if (e.NewItems != null)
            {
                foreach (object item in e.NewItems)
                {
                    if (item is UIElement)
                        Children.Add((UIElement)item);
                    else if (item is ToolBarActionBase)
                        _actions.Add((ToolBarActionBase)item);
                }
            }
        }

        /// <summary>
        /// Remet les actions de ruban au formulaire qui contient la structure, une seule fois chacune.
        /// </summary>
        private void RibbonStructure_Loaded(object sender, RoutedEventArgs e)
        {
            UIFormBase formulaire = null;
            DependencyObject parent = LogicalTreeHelper.GetParent(this);
            while (parent != null && formulaire == null)
            {
                formulaire = parent as UIFormBase;
                parent = LogicalTreeHelper.GetParent(parent);
            }

            if (formulaire == null)
                return;

            foreach (ToolBarActionBase action in _actions)
            {
                if (!formulaire.ToolBarActions.Contains(action))
                    formulaire.ToolBarActions.Add(action);
            }
        }
    }
}

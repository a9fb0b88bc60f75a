using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Represents the link between two toolbar tab actions: the source stands in a toolbar for the tab registered
    /// under the same <see cref="ToolBarActionBase.ToolBarActionId"/>.
    /// </summary>
    public class ToolBarTabActionSource : ToolBarTabAction
    {
        #region Child

        /// <summary>
        /// Identifies the <see cref="ToolBarTabActionSource.Child"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ChildProperty =
          DependencyProperty.Register("Child", typeof(ToolBarTabAction), typeof(ToolBarTabActionSource),
          new UIPropertyMetadata(null, ChildPropertyChanged));

        /// <summary>
        /// Gets the Child of the current action.
        /// </summary>
        public ToolBarTabAction Child
        {
            get { return (ToolBarTabAction)GetValue(ChildProperty); }
            set { SetValue(ChildProperty, value); }
        }

        /// <summary>
        /// Visibility always follows the child.
        /// </summary>
        private static void ChildPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Binding visibilityBinding = new Binding("Visibility");
            visibilityBinding.Source = e.NewValue;
            BindingOperations.SetBinding(sender, VisibilityProperty, visibilityBinding);

            ToolBarTabAction child = e.NewValue as ToolBarTabAction;
            if (child != null)
            {
                child.Parent = (ToolBarTabActionSource)sender;
            }
        }

        #endregion Child

        #region Override methods

        /// <summary>
        /// Set parent of the child if is setted.
        /// </summary>
        protected override void OnParentChanged()
        {
            base.OnParentChanged();

            if (Child != null)
            {
                Child.Parent = this;
            }
        }

        /// <summary>
        /// The new data context is forwarded to the child.
        /// </summary>
        protected override void OnNewDataContext(object datacontext)
        {
            if (Child != null)
            {
                Child.SetValue(FrameworkElement.DataContextProperty, datacontext);
            }
        }

        /// <summary>
        /// Registers the source in the action manager, which links it to its tab.
        /// </summary>
        protected override void RegisterToolBarAction()
        {
            ActionManager.Instance.RegisterToolBarTabSource(this);
        }

        /// <summary>
        /// A source removes no Id from the action manager.
        /// </summary>
        internal override void RemoveIdFromActionManager()
        {
            return;
        }

        /// <summary>
        /// The source can execute only while its child exists and is visible.
        /// </summary>
        protected override bool AllowCanExecutePropagation(object parameter, ref bool responseIfNotAllow)
        {
            if (Child != null && Child.Visibility == Visibility.Visible)
            {
                return true;
            }

            responseIfNotAllow = false;
            return false;
        }

        #endregion Override methods
    }
}

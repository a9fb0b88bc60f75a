using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Represents the link between two toolbar control actions.
    /// </summary>
    public class ToolBarControlActionSource : ToolBarControlActionBase
    {
        #region Methods

        #region Override methods

        /// <summary>
        /// Set parent of the child if is setted.
        /// </summary>
        protected override void OnParentChanged()
        {
            // After this action is placed under a new parent, the child is re-parented to it so
            // that the chain reaches back up.
            base.OnParentChanged();

            if (Child != null)
            {
                Child.Parent = this;
            }
        }

        /// <summary>
        /// On visibility changing, refresh parent to refresh other dependency properties.
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns>More accurate value.</returns>
        protected override Visibility OnVisibilityChanging(Visibility newValue)
        {
            Visibility retVal = base.OnVisibilityChanging(newValue);

            // Only a parent that is a ToolBarGroupAction is refreshed; any other kind of parent is
            // left alone.
            ToolBarActionBase parentAction = Parent as ToolBarGroupAction;

            if (parentAction != null)
            {
                // Coercing the group's visibility again lets the group react to this member's new
                // visibility.
                parentAction.CoerceValue(ActionBase.VisibilityProperty);
            }

            return retVal;
        }

        /// <summary>
        /// Called when new datacontext is setted on ToolBarControl.
        /// </summary>
        /// <param name="datacontext">The new datacontext.</param>
        protected override void OnNewDataContext(object datacontext)
        {
            // The new data context is forwarded straight to the child; with no child it is simply
            // dropped.
            if (Child != null)
            {
                Child.SetValue(FrameworkElement.DataContextProperty, datacontext);
            }
        }

        /// <summary>
        /// On command target changed set command target of child to
        /// </summary>
        /// <param name="e"></param>
        protected override void CommandTargetChanged(System.Windows.DependencyPropertyChangedEventArgs e)
        {
            base.CommandTargetChanged(e);

            // The comparison avoids setting a target the child already has and repeating the walk
            // through its controls.
            if (Child != null && Child.CommandTarget != e.NewValue)
            {
                IInputElement newCommandTarget = e.NewValue as IInputElement;
                Child.CommandTarget = newCommandTarget;

                ToolBarControlAction childControl = Child as ToolBarControlAction;
                if (childControl != null)
                {
                    SetCommandTargetOnChild(childControl, newCommandTarget);
                }
            }
        }

        /// <summary>
        /// Walks the whole tree of nested control actions so that every level ends up with the same
        /// command target.
        /// </summary>
        internal static void SetCommandTargetOnChild(ToolBarControlAction action, IInputElement commandTarget)
        {
            foreach (var child in action.Controls)
            {
                child.CommandTarget = commandTarget;

                var childControl = child as ToolBarControlAction;
                if (childControl != null)
                {
                    SetCommandTargetOnChild(childControl, commandTarget);
                }
            }
        }

        /// <summary>
        /// Registers toolbar in Actions list
        /// </summary>
        protected override void RegisterToolBarAction()
        {
            ActionManager.Instance.RegisterToolBarControlSource(this);
        }
        #endregion Override methods
        #endregion Methods

        #region Properties

        #region Child

        /// <summary>
        /// Identifies the <see cref="ToolBarControlActionSource.Child"/> dependency property. 
        /// </summary>
        public static readonly DependencyProperty ChildProperty =
          DependencyProperty.Register("Child", typeof(ToolBarControlActionBase), typeof(ToolBarControlActionSource),
          new UIPropertyMetadata(null, ChildPropertyChanged));

        /// <summary>
        /// Gets the Child of the current action.
        /// </summary>
        public ToolBarControlActionBase Child
        {
            get { return (ToolBarControlActionBase)GetValue(ChildProperty); }
            set { SetValue(ChildProperty, value); }
        }

        /// <summary>
        /// Visibility always follows the child; a null child leaves a binding with no source, so
        /// the value falls back to the property default.
        /// </summary>
        private static void ChildPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            //
            // On lie la propriété Visibility du parent à celle de l'enfant.
            //
            Binding visibilityBinding = new Binding("Visibility");
            visibilityBinding.Source = e.NewValue;
            System.Windows.Data.BindingOperations.SetBinding(sender, VisibilityProperty, visibilityBinding);
        }

        #endregion Child
        #endregion Properties

        #region ToolBarDefinitionBase overrides

        /// <summary>
        /// The source shows its child's element; until the child is linked, a button stands in its place.
        /// </summary>
        internal override System.Type GetRibbonElementType()
        {
            return Child != null ? Child.GetRibbonElementType() : typeof(ExtendedRibbonButton);
        }

        internal override void SetMode(ToolBarMode mode)
        {
            base.SetMode(mode);

            // Once the mode has changed, the command target is set again on every visual currently
            // built for this action.
            PartialSetMode(mode);
        }

        private void PartialSetMode(ToolBarMode mode)
        {
            foreach (FrameworkElement element in VisualList)
            {
                SetCommandTarget(element);
            }
        }

        #endregion ToolBarDefinitionBase overrides

        #region Override Methods

        /// <summary>
        /// Checks condition to allow CanExecute
        /// </summary>
        /// <param name="parameter">Parameter value</param>
        /// <param name="responseIfNotAllow">Response to return if not allow</param>
        /// <returns>True if it can allow check of other conditions</returns>
        protected override bool AllowCanExecutePropagation(object parameter, ref bool responseIfNotAllow)
        {
            if (Child != null && Child.Visibility == Visibility.Visible)
            {
                return true;
            }
            else
            {
                responseIfNotAllow = false;
                return false;
            }
        }

        #endregion

        #region Member of ToolBarActionBase

        /// <summary>
        /// Deliberately does nothing, so no Id is removed from the action manager for a source.
        /// </summary>
        internal override void RemoveIdFromActionManager()
        {
            return;
        }

        #endregion Member of ToolBarActionBase

        /// <summary>
        /// The child's command handlers are detached from this source's visuals before base cleanup
        /// runs, while VisualList is still filled.
        /// </summary>
        internal protected override void DoFinalize()
        {
            if (Child != null)
            {
                Child.CleanVisualList();
                foreach (FrameworkElement visual in VisualList)
                {
                    RemoveCommandEventHandlers(visual, Child._canExecuteEventHandler, Child._executedEventHandler);
                }
            }

            base.DoFinalize();
        }
    }
}

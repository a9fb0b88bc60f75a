/*
 * Makes an action stand in for another one. Once a child action is assigned, the source binds its
 * header, icon, enabled state, visibility, data context, command, command parameter, checked state
 * and separator state to that child, so it shows and runs whatever the child defines. It registers
 * itself with ActionManager as a source. It lets CanExecute go on to further checks only while the
 * child exists and is visible.
 */
using System.Windows;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Represents a link between two actions.
    /// </summary>
    public class ActionSource : Action
    {

        #region Methods
        #region Protected methods

        /// <summary>
        /// Registers source in Actions list
        /// </summary>
        protected override void RegisterAction()
        {
            // Overrides the base registration hook so that ActionManager records this instance as
            // a source through RegisterSource.
            ActionManager.Instance.RegisterSource(this);
        }

        #endregion Protected methods
        #endregion Methods

        #region Properties
        #region Child
        /// <summary>
        /// Identifies the <see cref="ActionSource.Child"/> dependency property. 
        /// </summary>
        public static readonly DependencyProperty ChildProperty =
          DependencyProperty.Register("Child", typeof(Action), typeof(ActionSource),
          new UIPropertyMetadata(null, OnChildPropertyChanged));
        /// <summary>
        /// Gets the Child of the current action.
        /// </summary>
        public Primitives.MenuActionBase Child
        {
            get { return (Action)GetValue(ChildProperty); }
            set { SetValue(ChildProperty , value); }
        }
        #endregion Child
        #endregion
        #region Override Methods
        /// <summary>
        /// Checks condition to allow CanExecute
        /// </summary>
        /// <param name="parameter">Parameter value</param>
        /// <param name="responseIfNotAllow">Response to return if not allow</param>
        /// <returns>True if it can allow check of other conditions</returns>
        protected override bool AllowCanExecutePropagation(object parameter, ref bool responseIfNotAllow)
        {
            // Both conditions are required: with no child there is nothing to run, and a child
            // that is Collapsed or Hidden blocks the source as well. For example, a Collapsed
            // child makes this method set the response to false and return false, and false is the
            // value the caller is to use when propagation is refused.
            if (Child != null &&
                Child.Visibility == Visibility.Visible)
            {
                return true;
            }
            else
            {
                responseIfNotAllow = false;
                return false;
            }
        }
        #region ChildProperty
        /// <summary>
        /// Runs on every change of Child, but only a non-null new value is handled, so clearing
        /// Child leaves the bindings to the previous child in place.
        /// </summary>
        private static void OnChildPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The property is registered on ActionSource, so this cast yields the instance whose
            // Child changed.
            ActionSource source = sender as ActionSource;
            Action child = e.NewValue as Action;
            if (child != null)
            {
                //
                // On lie les propriétés Header, Icon, IsEnabled, Command, CommandParameter
                // du parent à celles de l'enfant.
                //
                System.Windows.Data.Binding headerBinding = new System.Windows.Data.Binding("Header");
                // Each binding names the child as its explicit Source, so it follows that child
                // object whatever the source's own DataContext is; that DataContext is itself
                // bound to the child's further down.
                headerBinding.Source = child;
                // SetBinding replaces any binding already on the target property, so assigning a
                // different child redirects every one of these bindings to the new child.
                System.Windows.Data.BindingOperations.SetBinding(source, HeaderProperty, headerBinding);

                System.Windows.Data.Binding iconBinding = new System.Windows.Data.Binding("Icon");
                iconBinding.Source = child;
                System.Windows.Data.BindingOperations.SetBinding(source, IconProperty, iconBinding);

                System.Windows.Data.Binding enabledBinding = new System.Windows.Data.Binding("IsEnabled");
                enabledBinding.Source = child;
                System.Windows.Data.BindingOperations.SetBinding(source, IsEnabledProperty, enabledBinding);

                System.Windows.Data.Binding visibilityBinding = new System.Windows.Data.Binding("Visibility");
                visibilityBinding.Source = child;
                // The source's own visibility follows the child's, so hiding the child hides the
                // source too, in line with the visibility check in AllowCanExecutePropagation.
                System.Windows.Data.BindingOperations.SetBinding(source, VisibilityProperty, visibilityBinding);

                System.Windows.Data.Binding dContextBinding = new System.Windows.Data.Binding("DataContext");
                dContextBinding.Source = child;
                System.Windows.Data.BindingOperations.SetBinding(source, DataContextProperty, dContextBinding);

                System.Windows.Data.Binding commandBinding = new System.Windows.Data.Binding("Command");
                commandBinding.Source = child;
                System.Windows.Data.BindingOperations.SetBinding(source, CommandProperty, commandBinding);

                System.Windows.Data.Binding commandParamBinding = new System.Windows.Data.Binding("CommandParameter");
                commandParamBinding.Source = child;
                System.Windows.Data.BindingOperations.SetBinding(source, CommandParameterProperty, commandParamBinding);

                System.Windows.Data.Binding isCheckedBinding = new System.Windows.Data.Binding("IsChecked");
                isCheckedBinding.Source = child;
                // IsChecked and IsSeparator are taken from Primitives.MenuActionBase, unlike the
                // properties used unqualified above.
                System.Windows.Data.BindingOperations.SetBinding(source, Primitives.MenuActionBase.IsCheckedProperty, isCheckedBinding);

                System.Windows.Data.Binding isSeparatorBinding = new System.Windows.Data.Binding("IsSeparator");
                isSeparatorBinding.Source = child;
                System.Windows.Data.BindingOperations.SetBinding(source, Primitives.MenuActionBase.IsSeparatorProperty, isSeparatorBinding);
            }
        }
        #endregion ChildProperty
        #endregion Override Methods
    }
}

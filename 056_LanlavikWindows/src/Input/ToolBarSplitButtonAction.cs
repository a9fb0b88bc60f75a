using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input.Primitives;
using Microsoft.Windows.Controls.Ribbon;

namespace Lanlavik.Windows.Input
{
  /// <summary>
  /// Split button that exposes, through ICommandSource, the command produced by CommandSourceHelper
  /// from its Command property, not the raw Command value.
  /// </summary>
  public class ExtendedRibbonSplitButton : RibbonSplitButton, ICommandSource, IExtendedRibbonCommandSource
  {
    #region ICommandSource Members
    ICommand ICommandSource.Command
    {
      get
      {
        return CommandSourceHelper.GetCommand(Command);
      }
    }
    #endregion
  }

  /// <summary>
  /// Toolbar action that renders as a split button; child actions become its drop-down items and
  /// are added or removed as the Controls collection changes.
  /// </summary>
  public class ToolBarSplitButtonAction : ToolBarControlAction
  {
    /// <summary>
    /// Texte du bouton sous le nom que le XAML emploie : comme pour <see cref="ToolBarButtonAction.Text"/>,
    /// c'est l'en-tête (<see cref="Primitives.ActionBase.Header"/>) de l'action.
    /// </summary>
    public object Text
    {
      get { return Header; }
      set { Header = value; }
    }

    #region "Constructors"
    static ToolBarSplitButtonAction()
    {
      // A split button stays visible by default even when none of its children are visible;
      // OnVisibilityChanging still collapses it when it has no children at all.
      IsVisibleWhenNoVisibleChildProperty.OverrideMetadata(typeof(ToolBarSplitButtonAction), new FrameworkPropertyMetadata(true));
    }
    #endregion "Constructors"

    #region Burried Construction
    /// <summary>
    /// Return type of Visual
    /// </summary>
    /// <returns>type of Visual</returns>
    internal override Type GetRibbonElementType()
    {
      return typeof(ExtendedRibbonSplitButton);
    }

    /// <summary>
    /// Initialize the Ribbon Element with bindings
    /// </summary>
    /// <param name="element">Element to initialize</param>
    internal override void InitializeRibbonElement(FrameworkElement element)
    {
      if (element == null)
        throw new ArgumentNullException("element");

      var splitButton = element as RibbonSplitButton;

      if (splitButton == null)
        throw new ArgumentException("element should be of type RibbonSplitButton");

      base.InitializeRibbonElement(element);
      splitButton.Focusable = false;

      Binding binding = null;

      // The multi-binding is applied first; the fallback command below is assigned only if that
      // binding leaves Command null.
      splitButton.SetBinding(RibbonSplitButton.CommandProperty, GetMultiBindingForRibbonCommand(splitButton));

      //Set command
      if(splitButton.Command == null)
        splitButton.Command = new ExtendedRibbonCommand(this);

      var command = splitButton.Command as ExtendedRibbonCommand;
      InitializeToolTip(splitButton, command);

      // The button passes itself as the parameter so handlers can tell which visual raised the
      // command when the action has several visuals.
      splitButton.CommandParameter = splitButton;

      binding = new Binding("CommandTarget");
      binding.Source = this;
      binding.Mode = BindingMode.TwoWay;
      splitButton.SetBinding(RibbonSplitButton.CommandTargetProperty, binding);
      // Drop-down items may not exist yet at this point, so their CommandParameter is set once the
      // button has loaded.
      splitButton.Loaded+=ribbonSplitButton_Loaded;

    }

    private void ribbonSplitButton_Loaded(object sender, RoutedEventArgs e)
    {
      var button = sender as RibbonSplitButton;
      // Every item must be a FrameworkElement or the foreach cast throws; non-menu items are
      // skipped.
      foreach (FrameworkElement item in button.Items)
      {
        var menuItem = item as RibbonMenuItem;
        if (menuItem != null)
          menuItem.CommandParameter = button;
      }
      
    }

    /// <summary>
    /// Generate the Ribbon Element and his childs
    /// </summary>
    /// <param name="generateChild">Specified if childs should be generate</param>
    /// <returns></returns>
    protected internal override FrameworkElement GenerateRibbonElement(bool generateChild)
    {
      var button = base.GenerateRibbonElement(generateChild) as RibbonSplitButton;

      // Children are generated only on request; otherwise items come later through
      // ControlCollectionChanged.
      if (generateChild && button != null)
        foreach (ToolBarControlActionBase item in Controls)
        {
          button.Items.Add(item.GenerateRibbonElement(generateChild));
        }

      return button;
    }

    /// <summary>
    /// Finalize the visual 
    /// </summary>
    protected internal override void DoFinalize()
    {
      base.DoFinalize();
    }

    /// <summary>
    /// Add CommandEventHandler to the specified Element
    /// </summary>
    /// <param name="element">Element to initialize</param>
    /// <param name="canExecuteHandler">Handler for can execute event</param>
    /// <param name="executedHandler">Handler for executed event</param>
    internal override void AddCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
    {
      var splitButton = element as RibbonSplitButton;

      if (splitButton != null)
      {
        //Get command
        var command = splitButton.Command as ExtendedRibbonCommand;

        if (command != null)
        {
          if (canExecuteHandler != null) command.CanExecute += canExecuteHandler;
          if (executedHandler != null) command.Executed += executedHandler;
        }
      }
    }

    /// <summary>
    /// Remove CommandEventHandler to the specified Element
    /// </summary>
    /// <param name="element">Element to initialize</param>
    /// <param name="canExecuteHandler">Handler for can execute event</param>
    /// <param name="executedHandler">Handler for executed event</param>
    internal override void RemoveCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
    {
      var splitButton = element as RibbonSplitButton;

      if (splitButton != null)
      {
        //Get command
        var command = splitButton.Command as ExtendedRibbonCommand;

        if (command != null)
        {
          if (canExecuteHandler != null) command.CanExecute -= canExecuteHandler;
          if (executedHandler != null) command.Executed -= executedHandler;
        }

        //At finalize (both handlers or none given), we don't need this instance to call
        //CanExecute/Executed event anymore; a single handler removal keeps the command
        if ((canExecuteHandler == null) == (executedHandler == null))
          splitButton.Command = null;
      }
    }

    /// <summary>
    /// Add or remove CanExecute callback
    /// This callback is called when the associated binding parameter is set
    /// </summary>
    internal event CanExecuteRoutedEventHandler CanExecute
    {
      add
      {
        // The handler is attached to every existing visual; visuals created later do not get it
        // from this accessor.
        foreach (FrameworkElement visual in VisualList)
          AddCommandEventHandlers(visual, value, null);
      }
      remove
      {
        foreach (FrameworkElement visual in VisualList)
          RemoveCommandEventHandlers(visual, value, null);
      }
    }

    /// <summary>
    /// Add or remove Executed callback
    /// This callback is called when the associated command/commandParameter is set
    /// </summary>
    internal event ExecutedRoutedEventHandler Executed
    {
      add
      {
        foreach (FrameworkElement visual in VisualList)
          AddCommandEventHandlers(visual, null, value);
      }
      remove
      {
        foreach (FrameworkElement visual in VisualList)
          RemoveCommandEventHandlers(visual, null, value);
      }
    }

    /// <summary>
    /// Keeps the split button items in sync with the child actions
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
    protected override void ControlCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Found once because the minimized ribbon must stay in step with the full split button.
      ToolBarRootAction root = ToolBarRootAction.GetRootOfToolBarActionBase(this);
      if (VisualList.Count == 0)
        AutoGenerateRibbonElement();
      foreach (RibbonSplitButton splitParent in VisualList)
      {
        switch (e.Action)
        {
          case NotifyCollectionChangedAction.Add:
            if (e.NewItems != null)
            {
              foreach (ToolBarControlActionBase toolBarControlAction in e.NewItems)
              {
                if (toolBarControlAction != null)
                {
                  // A child shown in minimized mode also gets a control in the root's minimized
                  // ribbon, and the same control is removed again when the child is removed.
                  if (root != null && splitParent == VisualList[0] && ToolBarRootAction.GetIsVisibleInMinimizedMode(toolBarControlAction))
                  {
                    var minAction = toolBarControlAction as IMinimizedToolBarControlAction;

                    if (minAction != null)
                      root.MinimizedRibbon.Items.Add(minAction.GetMinimizedRibbonControl());
                  }
                  // Each visual of this action gets its own freshly generated element for the
                  // child.
                  splitParent.Items.Add(toolBarControlAction.GenerateRibbonElement());
                }
              }
            }
            break;
          case NotifyCollectionChangedAction.Remove:
            if (e.OldItems != null)
            {
              foreach (ToolBarControlActionBase toolBarControlAction in e.OldItems)
              {
                if (toolBarControlAction != null)
                {
                  if (root != null && ToolBarRootAction.GetIsVisibleInMinimizedMode(toolBarControlAction))
                  {
                    var minAction = toolBarControlAction as IMinimizedToolBarControlAction;

                    if (minAction != null)
                      root.MinimizedRibbon.Items.Remove(minAction.GetMinimizedRibbonControl());
                  }
                  // Walks backwards so removal stays correct even if the child's VisualList
                  // changes during the loop.
                  for (int i = toolBarControlAction.VisualList.Count -1 ; i >= 0; i--)
                    splitParent.Items.Remove(toolBarControlAction.VisualList[i]);
                  // The child is finalized after its visuals have been detached from the last button.
                  if (splitParent == VisualList[VisualList.Count - 1])
                    toolBarControlAction.DoFinalize();
                }
              }
            }
            break;
          case NotifyCollectionChangedAction.Move:
            //Nothing to do for ToolBarActionContainer
            break;
          case NotifyCollectionChangedAction.Replace:
            //Nothing to do for ToolBarActionContainer
            break;
          case NotifyCollectionChangedAction.Reset:
            // Reset drops every item but finalizes no children and leaves the minimized ribbon
            // untouched.
            splitParent.Items.Clear();
            break;
        }
      }
    }

    #endregion Burried Construction

    #region Public Refresh Methods
    public override void Refresh()
    {
      base.Refresh();
      PartialRefresh();
    }
    #endregion  Public Refresh Methods

    #region Partial
    private void PartialRefresh()
    {
      //Update Command Target
      foreach (FrameworkElement visual in VisualList)
      {
        // Forces the command multi-binding to re-evaluate, since its sources may have changed
        // without raising a notification.
        MultiBindingExpression multiBindingExpression = BindingOperations.GetMultiBindingExpression(visual, RibbonSplitButton.CommandProperty);
        if (multiBindingExpression != null) multiBindingExpression.UpdateTarget();
      }
    }
    #endregion  Partial

    #region internal SetMode Methods
    internal override void SetMode(ToolBarMode mode)
    {
      base.SetMode(mode);
      PartialSetMode(mode);
    }
    #endregion  internal SetMode Methods

    #region Partial SetMode

    /// <summary>
    /// Sets the current mode of the toolbar
    /// </summary>
    /// <param name="mode">Mode to apply</param>
    private void PartialSetMode(ToolBarMode mode)
    {
      foreach (FrameworkElement visual in VisualList)
      {
        // Switching mode can change which element should receive the command, so the target is set
        // again on every visual.
        SetCommandTarget(visual);
      }
    }
    #endregion Partial SetMode

    #region Modify set methodes
    protected override Visibility OnVisibilityChanging(Visibility newValue)
    {
      // A split button without children is always collapsed, whatever visibility was requested.
      if (!HasControls)
        return Visibility.Collapsed;

      return base.OnVisibilityChanging(newValue);
    }
    #endregion

  }

}

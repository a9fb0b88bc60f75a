/*
 * Manages keyboard focus for the product's controls. It focuses an element at once, or queues the
 * focus at Loaded priority when the element is not loaded or not visible yet. DataGrid cells are
 * focused by scrolling them into view and starting an edit. SaveFocus walks from the element in
 * the FocusedElement attached property up to a root, collecting one context per element whose type
 * has a registered behavior, and RestoreFocus later replays that collection in a single queued
 * operation. A static cancel flag, cleared by SaveFocus and set by SetFocus and SetFocusOnCell,
 * lets an explicit focus request win over a restore that has not run yet. A weak-reference map
 * also remembers one focused element per root, and the argument and description classes carry the
 * data of the bubbling AfterTabFocusChanging routed event.
 */
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Media;
using Microsoft.Windows.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;

namespace Lanlavik.Windows
{
    /// <summary>
    /// En charge de gérer le focus dans les UserControls et les Windows du produit.
    /// L'approche consiste à gérer la sauvegarde et la restauration du focus
    /// en s'appuyant sur une collection de Context associées à chaque control dont le UserControl ou la Window peuvent avoir besoin.
    /// </summary>
    public class UIFocusManager : DependencyObject
    {
        #region Fields

        /// <summary>
        /// Shared by all roots. It is read only when a queued RestoreFocus operation runs, so any
        /// SetFocus or SetFocusOnCell call made between SaveFocus and that moment skips the
        /// restore.
        /// </summary>
        private static bool _cancelRestore;

        /// <summary>
        /// Kept as a static delegate so it can be called directly or handed to
        /// Dispatcher.BeginInvoke with the target as its argument; a null target is ignored.
        /// </summary>
        private static readonly Action<IInputElement> FocusAction = (t) =>
        {
            if (t != null)
            {
                // A type-specific behavior from the factory takes over focusing when one is
                // registered; otherwise the plain IInputElement.Focus is used.
                FocusManagerBehavior behavior = FocusManagerBehaviorFactory.GetBehavior(t.GetType());
                if (behavior != null)
                { behavior.Focus((DependencyObject)t); }
                else { t.Focus(); }
            }
        };

        /// <summary>
        /// Non-null while a restore is queued, which limits RestoreFocus to one pending operation;
        /// the operation itself sets it back to null on every path.
        /// </summary>
        private static DispatcherOperation _restoringOperation;

        // dependency properties
        public static readonly DependencyProperty RestoreContextProperty =
            DependencyProperty.RegisterAttached(
            "RestoreContext",
            typeof(FocusManagerContextCollection),
            typeof(UIFocusManager), new UIPropertyMetadata(null));

        /// <summary>
        /// Both sides are weak so the map keeps neither roots nor focused elements alive.
        /// WeakReference keys compare by instance, so lookups scan the keys and compare targets.
        /// Entries whose root was collected are pruned only by RestoreFocusedElement.
        /// </summary>
        private static readonly IDictionary<WeakReference<DependencyObject>, WeakReference<IInputElement>>
         _focusedElements = new Dictionary<WeakReference<DependencyObject>, WeakReference<IInputElement>>();

        #endregion

        #region Properties

        /// <summary>
        /// Permet d'annuler la restauration de focus si nécessaire en cas
        /// de changement par un autre chemin (clic souris par exemple)
        /// </summary>
        internal static bool CancelRestore
        {
            get { return _cancelRestore; }
            set { _cancelRestore = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Met le focus sur la control indiquée en paramètre. Gère ensuite les éventuels problèmes de timing.
        /// </summary>
        /// <param name="target"></param>
        public static void SetFocus(IInputElement target)
        {
            // Setting the flag before focusing makes any queued RestoreFocus operation return
            // without moving focus.
            _cancelRestore = true;
            FrameworkElement element = target as FrameworkElement;

            // A null target or one that is not a FrameworkElement goes straight to FocusAction. A
            // FrameworkElement that is not loaded or not visible cannot take focus yet, so the
            // call is queued on its own dispatcher at Loaded priority, after layout and the Loaded
            // event.
            if (element == null || (element.IsLoaded && element.IsVisible))
            {
                FocusAction(target);
            }
            else if (element != null)
            {
                element.Dispatcher.BeginInvoke(FocusAction, DispatcherPriority.Loaded, target);
            }
        }

        /// <summary>
        /// The name is resolved in the root's name scope; if nothing is found, or the result is not
        /// an IInputElement, no focus change and no cancel of a pending restore happen.
        /// </summary>
        public static void SetFocusOnIInputElementByName(FrameworkElement root, string childName)
        {
            if (root == null)
                throw new ArgumentNullException("root");
            var item = root.FindName(childName) as IInputElement;
            if (item != null)
            {
                UIFocusManager.SetFocus(item);
            }
        }

        /// <summary>
        /// Met le focus sur la cellule du datagrid indiquée en paramètre. Gère ensuite les éventuels problèmes de timing.
        /// </summary>
        /// <param name="target"></param>
        public static void SetFocusOnCell(DataGrid target, int rowIndex, int columnIndex)
        {
            // rowIndex is a position in Items, and columnIndex is a display index, so after the
            // user reorders columns it names whatever column is shown at that position.
            object targetRow = target.Items.GetItemAt(rowIndex);
            SetFocusOnCell(target, targetRow, target.ColumnFromDisplayIndex(columnIndex));
        }

        public static void SetFocusOnCell(DataGrid target, object dataItem, int columnIndex)
        {
            SetFocusOnCell(target, dataItem, target.ColumnFromDisplayIndex(columnIndex));
        }

        public static void SetFocusOnCell(DataGrid target, int rowIndex, DataGridColumn column)
        {
            object targetRow = target.Items.GetItemAt(rowIndex);
            SetFocusOnCell(target, targetRow, column);
        }

        /// <summary>
        /// All SetFocusOnCell overloads end here. When the grid is not loaded or not visible, the
        /// cell lookup is queued on the calling thread's dispatcher, so the cell is only searched
        /// for once containers can exist.
        /// </summary>
        public static void SetFocusOnCell(DataGrid target, object dataItem, DataGridColumn column)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            UIFocusManager._cancelRestore = true;

            if (target.IsLoaded && target.IsVisible)
            {
                var cell = TryFindCell(target, dataItem, column);
                SetFocusOnCellInternal(cell);
            }
            else
            {
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    var cell = TryFindCell(target, dataItem, column);
                    SetFocusOnCellInternal(cell);
                }), DispatcherPriority.Loaded);
            }
        }

        /// <summary>
        /// A null item throws. If the cell is not generated yet, for example under row
        /// virtualization, the grid scrolls to it and searches once more; a cell still missing is
        /// returned as null and then ignored.
        /// </summary>
        private static DataGridCell TryFindCell(DataGrid target, object targetItem, DataGridColumn targetColumn)
        {
            if (targetItem == null)
                throw new ArgumentNullException("targetItem");
            var cell = target.TryFindCell(targetItem, targetColumn);

            if (cell == null)
            {
                target.ScrollIntoView(targetItem, targetColumn);
                cell = target.TryFindCell(targetItem, targetColumn);
            }

            return cell;
        }

        /// <summary>
        /// Selects the cell's row item on the owning grid and starts editing so an editing element
        /// exists. Focus is moved only if it is not already inside the cell: to the editing element
        /// when it is focusable, otherwise to the cell.
        /// </summary>
        internal static void SetFocusOnCellInternal(DataGridCell cell)
        {
            if (cell != null)
            {
                ((DataGrid)cell.Column.DataGridOwner).SelectedItem = cell.RowDataItem;
                if (cell.IsEditing == false)
                    cell.BeginEdit(new RoutedEventArgs());

                if (cell.IsKeyboardFocusWithin == false)
                {
                    if (cell.EditingElement.Focusable)
                    {
                        cell.EditingElement.Focus();
                    }
                    else
                    {
                        cell.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Permet de gérer le déplacement du Focus. Il se base sur la collection de Context.
        /// </summary>
        /// <param name="restoreList"></param>
        /// <param name="root">Element sur lequel le timing est géré</param>
        public static void RestoreFocus(FocusManagerContextCollection restoreList, DependencyObject root)
        {
            // A call made while a restore is queued is dropped along with its restoreList.
            if (_restoringOperation != null)
            {
                return;
            }

            // Queued at Loaded priority so the saved elements have had a chance to load, and so a
            // SetFocus issued in the meantime can cancel the restore through the flag.
            _restoringOperation = Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                if (_cancelRestore)
                {
                    _restoringOperation = null;
                    return;
                }

                try
                {
                    // SaveFocus stores contexts from the focused element outward to the root, so
                    // this scan finds the innermost context whose element is a loaded, focusable
                    // FrameworkElement. Example: with [cell not loaded, row, grid], the scan stops
                    // after index 1 with i equal to 2.
                    int i = 0;
                    FocusManagerContext context;
                    FrameworkElement targetElement = null;
                    while ((targetElement == null || !targetElement.IsLoaded || !targetElement.Focusable) && i < restoreList.Count)
                    {
                        context = restoreList[i];
                        targetElement = context.Element as FrameworkElement;
                        i++;
                    }
                    if (targetElement == null || !targetElement.IsLoaded || !targetElement.Focusable)
                    {
                        // Plus d'element sur root, pas de control à restaurer...
                        return;
                    }
                    // The loop leaves i one past the match; in the example i goes back from 2 to
                    // 1.
                    i--; // Il faut passer sur le dernier élément ajouté (pas sur le next)

                    UIElement nextElement;

                    bool restored = false;

                    // Walks from the match back toward index 0, the originally focused element. It
                    // stops as soon as an element already holds keyboard focus within, or its
                    // behavior reports a restore. In the example, the row context is tried first,
                    // then the cell context.
                    while (!restored && i >= 0)
                    {
                        context = restoreList[i];
                        if (context.Element != null)
                        {
                            var type = context.Element.GetType();
                            var behaviour = FocusManagerBehaviorFactory.GetBehavior(type);
                            if ((context.Element as FrameworkElement) != null && ((FrameworkElement)context.Element).IsKeyboardFocusWithin)
                            {
                                restored = true;
                            }
                            else
                            {
                                restored = behaviour.RestoreContext(context, out nextElement);
                            }
                        }
                        i--;
                    }
                }
                finally
                {
                    // Runs even on the early return or an exception, so a later RestoreFocus can
                    // queue again.
                    _restoringOperation = null;
                }
            }), DispatcherPriority.Loaded);
        }

        /// <summary>
        /// Focuses the element stored for this root through SetFocus, so deferral and the cancel
        /// flag apply. If the stored element was collected, the scan keeps going over other keys.
        /// </summary>
        public static void RestoreFocusedElement(DependencyObject root)
        {
            if (root == null)
                throw new ArgumentNullException("root");
            var keyToRemove = new List<WeakReference<DependencyObject>>();
            DependencyObject target = null;
            WeakReference<IInputElement> inputElementRef = null;

            // Only keys whose root has been collected are added to the removal list. Only
            // entries checked before the match are removed, because the loop stops when focus is
            // restored.
            foreach (WeakReference<DependencyObject> reference in UIFocusManager._focusedElements.Keys)
            {
                if (reference.TryGetTarget(out target) && target == root)
                {
                    IInputElement item;


                    if (UIFocusManager._focusedElements.TryGetValue(reference, out inputElementRef))
                    {
                        if (inputElementRef.TryGetTarget(out item))
                        {
                            SetFocus(item);
                            break;
                        }
                    }

                }
                else if (target == null)
                {
                    keyToRemove.Add(reference);
                }
            }

            // Removal happens after the enumeration because changing the dictionary while
            // enumerating its keys would throw.
            foreach (var item in keyToRemove)
            {
                UIFocusManager._focusedElements.Remove(item);
            }
        }

        /// <summary>
        /// Every key whose target is this root gets its weak value pointed at the new element.
        /// Nothing is removed here, so dead entries stay until RestoreFocusedElement prunes them.
        /// </summary>
        public static void SaveAsFocusedElement(DependencyObject root, IInputElement focusedElement)
        {
            if (root == null)
                throw new ArgumentNullException("root");
            if (focusedElement == null)
                throw new ArgumentNullException("focusedElement");

            DependencyObject target = null;
            WeakReference<IInputElement> inputElementRef = null;

            foreach (var item in UIFocusManager._focusedElements.Keys)
            {
                if (item.TryGetTarget(out target) && target == root)
                {
                    inputElementRef = UIFocusManager._focusedElements[item];
                    if (inputElementRef != null)
                    {
                        inputElementRef.SetTarget(focusedElement);
                    }
                    else
                    {
                        inputElementRef = new WeakReference<IInputElement>(focusedElement);
                        UIFocusManager._focusedElements[item] = inputElementRef;
                    }
                }
            }

            // Values are only ever created non-null here, so a null reference means no key matched
            // the root and a new pair is added.
            if (inputElementRef == null)
            {
                UIFocusManager._focusedElements.Add(new WeakReference<DependencyObject>(root), new WeakReference<IInputElement>(focusedElement));
            }
        }

        /// <summary>
        /// Permet de récupérer le contexte actuel du focus (ex: le focus est sur le n° de ligne d'une ligne du datagrid)
        /// </summary>
        /// <param name="root">Element sur lequel le focus courant est rechercehé</param>
        /// <returns></returns>
        public static FocusManagerContextCollection SaveFocus(DependencyObject root)
        {
            // Clearing the flag arms the next RestoreFocus; any later SetFocus or SetFocusOnCell
            // call disarms it again.
            _cancelRestore = false; // Tentative de capture des mouvement souris

            var result = new FocusManagerContextCollection();

            // The walk starts from the FocusedElement attached property on the root, not from the
            // keyboard focus, so with no stored value the result is null.
            DependencyObject focus = root.GetValue(FocusedElementProperty) as DependencyObject;

            // Content elements are mapped to their component without adding a context. Other
            // elements add one only when a behavior is registered for their type, then the walk
            // moves to the visual parent. The root itself never gets a context, and the walk ends
            // at the tree's top if the root is not an ancestor.
            while (focus != root && focus != null)
            {
                FrameworkContentElement contentElement = focus as FrameworkContentElement;
                if (contentElement != null)
                {
                    focus = contentElement.GetRealComponent();
                }
                else
                {
                    FocusManagerBehavior behavior = FocusManagerBehaviorFactory.GetBehavior(focus.GetType());
                    if (behavior != null)
                    {
                        result.Add(behavior.GetContext(focus));
                    }

                    focus = VisualTreeHelper.GetParent(focus);
                }
            }
            // An empty capture is returned as null rather than as an empty collection.
            if (result.Count == 0)
            {
                result = null;
            }
            return result;
        }

        #region get & set

        /// <summary>
        /// Accessor pair for the RestoreContext attached property, which holds a saved context
        /// collection on an element.
        /// </summary>
        public static FocusManagerContextCollection GetRestoreContext(DependencyObject obj)
        {
            return (FocusManagerContextCollection)obj.GetValue(RestoreContextProperty);
        }

        public static void SetRestoreContext(DependencyObject obj, FocusManagerContextCollection value)
        {
            obj.SetValue(RestoreContextProperty, value);
        }
        #endregion
        #endregion

        #region important properties

        /// <summary>
        /// Provides an easier way to detect currently focused element.
        /// </summary>
        public static readonly DependencyProperty FocusedElementProperty =
                            DependencyProperty.RegisterAttached("FocusedElement", typeof(DependencyObject), typeof(UIFocusManager), new UIPropertyMetadata(null));

        public static DependencyObject GetFocusedElement(DependencyObject obj)
        {
            // The stored value is returned as the DependencyObject that the property type declares.
            return (DependencyObject)obj.GetValue(FocusedElementProperty);
        }

        /// <summary>
        /// Returns null when no window is active. SingleOrDefault throws if more than one window
        /// reports IsActive. The focused element is read from the window's focus scope and then
        /// mapped to its real component.
        /// </summary>
        public static DependencyObject GetFocusedElementInActiveWindow()
        {
            DependencyObject focusedElement = null;
            var activeWindow = System.Windows.Application.Current.Windows.Cast<Window>().SingleOrDefault(x => x.IsActive);
            if (activeWindow != null)
            {
                focusedElement = FocusManager.GetFocusedElement((DependencyObject)FocusManager.GetFocusScope(activeWindow)) as DependencyObject;
                focusedElement = (focusedElement as IFrameworkInputElement).GetRealComponent();
            }
            return focusedElement;
        }
        public static void SetFocusedElement(DependencyObject obj, DependencyObject value)
        {
            obj.SetValue(FocusedElementProperty, value);
        }
        #endregion

        #region routed event

        /// <summary>
        /// Identifiers the routed event.
        /// </summary>
        public static readonly RoutedEvent AfterTabFocusChangingEvent =
            EventManager.RegisterRoutedEvent("AfterTabFocusChanging", RoutingStrategy.Bubble,
                typeof(AfterTabFocusChangingEventHandler), typeof(UIFocusManager));

        /// <summary>
        /// The argument's constructor already binds it to AfterTabFocusChangingEvent, so raising it
        /// on sender bubbles it up from that control.
        /// </summary>
        public static void RaiseAfterTabFocusChangingEvent(Control sender, FocusChangingEventArgs e)
        {
            sender.RaiseEvent(e);
        }
        /// <summary>
        /// Add and Remove pairs follow the attached-event pattern; objects that are not UIElements
        /// are ignored without error.
        /// </summary>
        public static void AddAfterTabFocusChangingHandler(DependencyObject d, AfterTabFocusChangingEventHandler handler)
        {
            UIElement uiElement = d as UIElement;

            if (uiElement != null)
                uiElement.AddHandler(UIFocusManager.AfterTabFocusChangingEvent, handler);
        }
        public static void RemoveAfterTabFocusChangingHandler(DependencyObject d, AfterTabFocusChangingEventHandler handler)
        {
            UIElement uiElement = d as UIElement;

            if (uiElement != null)
                uiElement.RemoveHandler(UIFocusManager.AfterTabFocusChangingEvent, handler);
        }
        #endregion

        #region private
        /// <summary>
        /// Runs before any static member of UIFocusManager is used, so FocusAction, SaveFocus and
        /// RestoreFocus can find these four behaviors in the factory.
        /// </summary>
        static UIFocusManager()
        {
            FocusManagerBehaviorFactory.RegisterControlBehavior(new FrameworkElementFocusManagerBehavior());
            FocusManagerBehaviorFactory.RegisterControlBehavior(new ExtendedDataGridIsSelectedCheckBoxFocusManagerBehavior());
            FocusManagerBehaviorFactory.RegisterControlBehavior(new DataGridCellFocusManagerBehavior());
            FocusManagerBehaviorFactory.RegisterControlBehavior(new DatePickerFocusManagerBehavior());
        }



        #endregion
    }


    /// <summary>
    /// Always routes as AfterTabFocusChanging because the event is fixed in the constructor. The
    /// flags are plain properties, and acting on Cancel is left to whoever raises the event.
    /// </summary>
    public class FocusChangingEventArgs : RoutedEventArgs
    {
        public FocusChangingEventArgs()
            : base(UIFocusManager.AfterTabFocusChangingEvent)
        {
        }

        public Boolean IsShiftKeyPressed { get; set; }

        public Boolean Cancel { get; set; }

        public SourceControlDescription SourceControlDescription { get; set; }

        public TargetControlDescription TargetControlDescription { get; set; }
    }

    /// <summary>
    /// Context is compared by reference with a target's Context to decide whether the grid's
    /// current item must move.
    /// </summary>
    public class SourceControlDescription
    {
        public FrameworkElement Control { get; set; }

        public object Context { get; set; }

        public String Property { get; set; }
    }

    public class TargetControlDescription
    {

        public FrameworkElement Control { get; set; }

        /// <summary>
        /// Ignores the source and goes through UIFocusManager.SetFocus, so deferral and the cancel
        /// flag apply.
        /// </summary>
        public virtual void SetFocus(SourceControlDescription source)
        {
            UIFocusManager.SetFocus(this.Control);
        }
    }

    public class TargetDatagridDescription : TargetControlDescription
    {
        public object Context { get; set; }

        public String ColumnName { get; set; }

        /// <summary>
        /// Does nothing unless Control is an ExtendedDataGrid and both Context and ColumnName are
        /// set.
        /// </summary>
        public override void SetFocus(SourceControlDescription source)
        {
            ExtendedDataGrid dataGrid = this.Control as ExtendedDataGrid;

            if (dataGrid != null && this.Context != null && !String.IsNullOrEmpty(this.ColumnName))
            {
                // Object comparison here is by reference, so the current item moves only when the
                // target row item is a different instance.
                if (source.Context != this.Context)
                { 
                    dataGrid.Items.MoveCurrentTo(this.Context);
                } 
                DataGridColumn column = dataGrid.GetColumnByName(this.ColumnName);
                // When the cell exists, editing starts and focus goes to the editing element.
                // Otherwise one retry is queued at Loaded priority, when the row container may
                // have been generated.
                DataGridCell dataGridCell = dataGrid.TryFindCellInternal(this.Context, column);

                if (dataGridCell != null)
                {
                    var isEditting = dataGridCell.IsEditing;
                    if (isEditting == false)
                    {
                        dataGridCell.BeginEdit(new RoutedEventArgs());
                    }

                    // Non-lookup columns always get focus. A lookup column gets it only if it was
                    // not already editing and the move is not Shift+Tab. Example: Shift+Tab onto a
                    // lookup cell not in edit starts the edit but leaves focus where it is.
                    if (!(column is ExtendedDataGridLookupColumn) ||
                        (!isEditting && // Non editable, ou non editable mais lors de la première edtion, on fait comme le premier clic souris c'est a dire on se met en edition sans focus
                        ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift ||
                            !Keyboard.IsKeyDown(Key.Tab))))
                    {
                        UIFocusManager.SetFocus(dataGridCell.EditingElement);
                    }
                }
                else
                {

                    // Same logic one dispatcher pass later; if the cell is still missing, nothing
                    // happens.
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                        dataGridCell = dataGrid.TryFindCellInternal(this.Context, column);
                        if (dataGridCell != null)
                        {
                            var isEditting = dataGridCell.IsEditing;
                            if (isEditting == false)
                            {
                                dataGridCell.BeginEdit(new RoutedEventArgs());
                            }
                            if (!(column is ExtendedDataGridLookupColumn) ||
                                (!isEditting && // Non editable, ou non editable mais lors de la première edtion, on fait comme le premier clic souris c'est a dire on se met en edition sans focus
                                ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift ||
                                    !Keyboard.IsKeyDown(Key.Tab))))
                            {
                                UIFocusManager.SetFocus(dataGridCell.EditingElement);
                            }
                        }
                    }), DispatcherPriority.Loaded);
                }
            }
        }
    }
}

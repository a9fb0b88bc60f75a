using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Microsoft.Windows.Controls.Ribbon;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Represents an ToolBarAction that can contain various types of controls.
    /// </summary>
    public class ToolBarControlGroupAction : ToolBarControlAction
    {
        #region Dependency properties

        /// <summary>
        /// Identifies the <see cref="P:ToolBarControlGroupAction.HorizontalContentAlignment" /> dependency property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte", Justification = "Name is relevant.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "short", Justification = "Name is relevant.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "Name is relevant.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "Name is relevant.")]
        [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "The value can be nothing.")]
        public static readonly DependencyProperty HorizontalContentAlignmentProperty = DependencyProperty.Register("HorizontalContentAlignment", typeof(HorizontalAlignment), typeof(ToolBarControlGroupAction), new UIPropertyMetadata(HorizontalAlignment.Left));


        /// <summary>
        /// Identifies the <see cref="P:ToolBarControlGroupAction.VerticalContentAlignment" /> dependency property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte", Justification = "Name is relevant.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "short", Justification = "Name is relevant.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "Name is relevant.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "Name is relevant.")]
        [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "The value should be Top alignment.")]
        public static readonly DependencyProperty VerticalContentAlignmentProperty = DependencyProperty.Register("VerticalContentAlignment", typeof(VerticalAlignment), typeof(ToolBarControlGroupAction), new UIPropertyMetadata(VerticalAlignment.Top));

        #endregion

        #region Init

        #region Dynamic generation

        /// <summary>
        /// Gets the type of the ribbon element created by <see cref="ToolBarControlAction.GenerateRibbonElement(bool)"/>
        /// </summary>
        /// <returns>The ribbon element type.</returns>
        internal override Type GetRibbonElementType()
        {
            // The type returned here decides what GenerateRibbonElement builds, and
            // InitializeRibbonElement and ControlCollectionChanged both cast to
            // RibbonControlGroup, so the two must change together.
            return typeof(RibbonControlGroup);
        }

        /// <summary>
        /// Initializes the element specified in <see cref="ToolBarControlAction.GenerateRibbonElement(bool)"/> corresponding to this instance.
        /// </summary>
        /// <param name="element">The element to initialize.</param>
        /// <exception cref="System.ArgumentNullException">
        /// if element is a null reference.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// if the element is not an instance of <see cref="RibbonControlGroup"/>
        /// </exception>
        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            // The cast is checked once here so the bindings below can use the typed reference; any
            // other element type ends with an ArgumentException before the base initialization
            // runs.
            RibbonControlGroup ribbonControlGroup = element as RibbonControlGroup;
            if (ribbonControlGroup == null)
            {
                throw new ArgumentException("element should be of type RibbonControlGroup");
            }

            // The base initialization runs before the alignment bindings, so the bindings set
            // below are applied after whatever the base sets up on the element.
            base.InitializeRibbonElement(element);

            // A two-way binding keeps the action's HorizontalContentAlignment and the group's own
            // property in step, so a change made on either side shows on the other.
            Binding binding = new Binding("HorizontalContentAlignment");
            binding.Source = this;
            binding.Mode = BindingMode.TwoWay;
            // The fallback matches the registered default of Left and is used while the binding
            // cannot resolve its value.
            binding.FallbackValue = HorizontalAlignment.Left;
            ribbonControlGroup.SetBinding(ContentControl.HorizontalContentAlignmentProperty, binding);

            binding = new Binding("VerticalContentAlignment");
            binding.Source = this;
            binding.Mode = BindingMode.TwoWay;
            // This fallback is Center while the property is registered with a default of Top, so
            // the group shows Center only when the binding fails and Top otherwise.
            binding.FallbackValue = VerticalAlignment.Center;
            ribbonControlGroup.SetBinding(ContentControl.VerticalContentAlignmentProperty, binding);
        }

        /// <summary>
        /// Creates the element corresponding to this instance and order the generation for all <see cref="ToolBarControlActionBase"/> under <see cref="ToolBarControlAction.Controls"/>.
        /// </summary>
        /// <param name="generateChild">Boolean indicating if children should be generated along with this instance.</param>
        /// <returns>The element corresponding to this instance.</returns>
        protected internal override FrameworkElement GenerateRibbonElement(bool generateChild)
        {
            // The base may return null or an element of another type; the "as" cast keeps children
            // from being generated in that case instead of throwing.
            RibbonControlGroup element = base.GenerateRibbonElement(generateChild) as RibbonControlGroup;
            if (generateChild && element != null)
            {
                foreach (ToolBarControlActionBase controlAction in Controls)
                {
                    // Each child is generated with the same flag, so a full build descends through
                    // the whole tree; a child element that is not an IRibbonControl is added as
                    // null.
                    element.Controls.Add(controlAction.GenerateRibbonElement(generateChild) as IRibbonControl);
                }
            }
            return element;
        }

        /// <summary>
        /// Managed changes occurring on <see cref="ToolBarControlAction.Controls"/>.
        /// </summary>
        /// <param name="sender">The element on which the controls have been changed.</param>
        /// <param name="e">The event args containing the information about the change.</param>
        protected override void ControlCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The root is looked up once per change; when it is null, the minimized ribbon is left
            // as it is and only the full-size groups are updated.
            ToolBarRootAction root = ToolBarRootAction.GetRootOfToolBarActionBase(this);

            // With no element generated yet, one is built first so the change below has a group to
            // be applied to.
            if (VisualList.Count == 0)
            {
                AutoGenerateRibbonElement();
            }

            // One action may have several generated groups, and every one of them receives the
            // same change.
            foreach (RibbonControlGroup ribbonControlGroup in VisualList)
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        if (e.NewItems != null)
                        {
                            foreach (ToolBarControlActionBase value in e.NewItems)
                            {
                                if (value != null)
                                {
                                    // Should the element be added in the Minimized visualization too?
                                    if (root != null && object.ReferenceEquals(ribbonControlGroup, VisualList[0]))
                                    {
                                        // Only children marked visible in minimized mode get a
                                        // twin in the root's minimized ribbon, and only those that
                                        // implement IMinimizedToolBarControlAction.
                                        if (ToolBarRootAction.GetIsVisibleInMinimizedMode(value) == true)
                                        {
                                            IMinimizedToolBarControlAction minimizedActionBase = value as IMinimizedToolBarControlAction;

                                            if (minimizedActionBase != null)
                                            {
                                                root.MinimizedRibbon.Items.Add(minimizedActionBase.GetMinimizedRibbonControl());
                                            }
                                        }
                                    }

                                    // The parameterless GenerateRibbonElement overload is used
                                    // here, unlike the recursive build above.
                                    ribbonControlGroup.Controls.Add(value.GenerateRibbonElement() as IRibbonControl);
                                }
                            }
                        }
                        break;

                    case NotifyCollectionChangedAction.Remove:
                        if (e.OldItems != null)
                        {
                            foreach (ToolBarControlActionBase value in e.OldItems)
                            {
                                if (value != null)
                                {
                                    // Should the element be removed in the Minimized visualization too?
                                    if (root != null)
                                    {
                                        if (ToolBarRootAction.GetIsVisibleInMinimizedMode(value) == true)
                                        {
                                            IMinimizedToolBarControlAction minimizedActionBase = value as IMinimizedToolBarControlAction;

                                            if (minimizedActionBase != null)
                                            {
                                                root.MinimizedRibbon.Items.Remove(minimizedActionBase.GetMinimizedRibbonControl());
                                            }
                                        }
                                    }


                                    // The loop runs backwards so that removing visuals from the
                                    // group does not shift the indexes still to be visited.
                                    for (int i = value.VisualList.Count - 1; i >= 0; i--)
                                    {
                                        // GetVisual is internal => use VisualList
                                        ribbonControlGroup.Controls.Remove(value.VisualList[i] as IRibbonControl);
                                    }

                                    // The child is finalized only after its visuals are detached
                                    // from the last group.
                                    if (object.ReferenceEquals(ribbonControlGroup, VisualList[VisualList.Count - 1]))
                                    {
                                        value.DoFinalize();
                                    }
                                }
                            }
                        }
                        break;

                    // Move and Replace change nothing in the generated groups, so the group's
                    // order and content can differ from Controls after such changes.
                    case NotifyCollectionChangedAction.Move:
                        break;

                    case NotifyCollectionChangedAction.Replace:
                        break;

                    case NotifyCollectionChangedAction.Reset:
                        // Reset clears the group's controls but does not finalize the removed
                        // children or touch the minimized ribbon.
                        ribbonControlGroup.Controls.Clear();
                        break;
                } // End of switch on NotifyCollectionChangedAction
            } // End of foreach (RibbonControlGroup in VisualList)
        }
        #endregion Dynamic generation
        #endregion

        #region Properties
        #region Dependency properties

        /// <summary>
        /// Gets or sets the horizontal alignment of the button content. This is a dependencyProperty.
        /// </summary>
        /// <value>The horizontal content alignment</value>
        public HorizontalAlignment HorizontalContentAlignment
        {
            get { return (HorizontalAlignment)GetValue(HorizontalContentAlignmentProperty); }
            set { SetValue(HorizontalContentAlignmentProperty, value); }
        }


        /// <summary>
        /// Gets or sets the vertical alignment of the button content. This is a dependency property.
        /// </summary>
        /// <value>The vertical content alignment</value>
        public VerticalAlignment VerticalContentAlignment
        {
            get { return (VerticalAlignment)GetValue(VerticalContentAlignmentProperty); }
            set { SetValue(VerticalContentAlignmentProperty, value); }
        }
        #endregion Dependency properties
        #endregion

        #region Various public methods
        /// <summary>
        /// Reauthorize the image to be refreshed and refreshes child controls.
        /// </summary>
        public override void Refresh()
        {
            // The base refresh runs first, then the refresh specific to this type.
            base.Refresh();
            PartialRefresh();
        }

        private void PartialRefresh()
        {
        }
        #endregion
    } // End of ToolBarControlGroupAction
}

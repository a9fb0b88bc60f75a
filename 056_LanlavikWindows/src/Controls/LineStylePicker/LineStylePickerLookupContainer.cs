/*
 * Provides the combo-box lookup for picking a line style. The container keeps its DataContext as
 * the lookup module and watches keyboard focus arriving in its visual tree. If the focused element
 * or an ancestor is bound to an EnumView of LineStyle, that entry is selected, the lookup closes
 * and commits, and the focus event is handled. Otherwise the base focus handling runs.
 */
namespace Lanlavik.Windows.Controls.LineStylePicker
{
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Media;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Lookup style de ligne.
    /// </summary>
    public partial class LineStylePickerLookupContainer : UILookupContainer
    {
        #region Attributs privés

        /// <summary>
        /// Lookup module.
        /// </summary>
        private LineStylePickerLookupModule _module;

        #endregion

        #region Initialisation et constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe LineStylePickerLookupContainer.
        /// </summary>
        public LineStylePickerLookupContainer()
        {
            InitializeComponent();
            DataContextChanged += LineStylePickerLookupContainer_DataContextChanged;
        }
        /// <summary>
        /// Méthode indiquant l'action à réaliser lorsque la valeur du DataContext est modifiée.
        /// </summary>
        /// <param name="sender">Expéditeur.</param>
        /// <param name="e">Argument de l'événement.</param>
        private void LineStylePickerLookupContainer_DataContextChanged(object sender
                                                        , DependencyPropertyChangedEventArgs e)
        {
            // A DataContext of any other type sets the module to null rather than keeping the
            // previous one.
            _module = DataContext as LineStylePickerLookupModule;
        }

        #endregion

        internal protected override LookupUIMode Mode => LookupUIMode.ComboBox;
        public LineStylePickerLookupModule Module => _module;

        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // When a line entry was committed, the event is already marked handled, so base focus
            // handling is skipped.
            if (!CommitNewSelectedLine(e))
                base.OnPreviewGotKeyboardFocus(e);
        }

        #region private

        private bool CommitNewSelectedLine(InputEventArgs e)
        {
            var lineView = FindLineView(e.OriginalSource);
            if (lineView != null)
            {
                lineView.IsSelected = true;
                CloseAndCommitLookup(true);
                e.Handled = true;
                return true;
            }
            return false;
        }
        private static EnumView<LineStyle> FindLineView(object source)
        {
            FrameworkElement sourceElement = source as FrameworkElement;
            EnumView<LineStyle> lineView = sourceElement?.DataContext as EnumView<LineStyle>;

            // Walks up the visual tree so that focus landing on an inner element of an item
            // template still finds that item's EnumView. It stops at the first match, or when a
            // parent is not a FrameworkElement.
            while (sourceElement != null && lineView == null)
            {
                sourceElement = VisualTreeHelper.GetParent(sourceElement) as FrameworkElement;
                if (sourceElement != null)
                {
                    lineView = sourceElement.DataContext as EnumView<LineStyle>;
                }
            }
            // Null when the source is not a FrameworkElement, or when no element on the path
            // carries an EnumView<LineStyle> data context.
            return lineView;
        }
        #endregion
    }
}

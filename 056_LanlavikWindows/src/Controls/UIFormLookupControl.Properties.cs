/*
 * Registers the dependency properties behind UIFormLookupControl's wrappers, each with its default
 * and, where needed, a changed or coerce callback. The part properties hand each new element to a
 * data-context refresh, the two expanded flags resize or move the window when toggled, and both
 * visibilities are forced collapsed when the control's direct parent is a UILookupContainer whose
 * lookup displays in form.
 */
namespace Lanlavik.Windows.Controls
{
    using Lanlavik.Rights;
using Lanlavik.Windows.Scaling;
    using System.Windows;
    using System.Windows.Controls;

    public partial class UIFormLookupControl
    {
        #region dependency properties

        /// <summary>
        /// Defaults to true; the Loaded handler turns it off for in-form display, and only while it
        /// is false do the potential-width getters return a number instead of NaN.
        /// </summary>
        public static readonly DependencyProperty IsWideListProperty = DependencyProperty.Register("IsWideList", typeof(bool), typeof(UIFormLookupControl),
            new UIPropertyMetadata(true));
        public static readonly DependencyProperty ButtonsVisibilityProperty = DependencyProperty.Register("ButtonsVisibility", typeof(Visibility), typeof(UIFormLookupControl),
            new UIPropertyMetadata(Visibility.Visible));
        /// <summary>
        /// The changed callback passes the new value to
        /// DisplayDataControl.UpdateBindingDataContextForRootContent as a FrameworkElement, so any
        /// other UIElement arrives there as null; the search, filter, filter-bis and details parts
        /// work the same way.
        /// </summary>
        public static readonly DependencyProperty CommentPartProperty = DependencyProperty.Register("CommentPart", typeof(UIElement), typeof(UIFormLookupControl),
            new UIPropertyMetadata(null, CommentPart_Changed));
        public static readonly DependencyProperty SearchPartProperty = DependencyProperty.Register("SearchPart", typeof(UIElement), typeof(UIFormLookupControl),
            new UIPropertyMetadata(null, SearchPart_Changed));
        public static readonly DependencyProperty SearchVisibilityProperty = DependencyProperty.Register("SearchVisibility", typeof(Visibility), typeof(UIFormLookupControl),
            new UIPropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty SearchRightTypeProperty = DependencyProperty.Register("SearchRightType", typeof(RightType), typeof(UIFormLookupControl),
            new UIPropertyMetadata(RightType.None));
        /// <summary>
        /// Internal flag: when true on a narrow list, toggling a pane leaves the window's size and
        /// position untouched.
        /// </summary>
        internal static readonly DependencyProperty FormatStateChangingFilterOrDetailProperty = DependencyProperty.Register("FormatStateChangingFilterOrDetail", typeof(bool), typeof(UIFormLookupControl), new PropertyMetadata(false));
        public static readonly DependencyProperty FilterPartProperty = DependencyProperty.Register("FilterPart", typeof(UIElement), typeof(UIFormLookupControl),
            new UIPropertyMetadata(null, FilterPart_Changed));
        public static readonly DependencyProperty FilterBisPartProperty = DependencyProperty.Register("FilterBisPart", typeof(UIElement), typeof(UIFormLookupControl),
            new UIPropertyMetadata(null, FilterBisPart_Changed));
        public static readonly DependencyProperty FilterRightTypeProperty = DependencyProperty.Register("FilterRightType", typeof(RightType), typeof(UIFormLookupControl),
            new UIPropertyMetadata(RightType.None));
        /// <summary>
        /// Coercion decides the result: in-form display yields Collapsed, otherwise a hit threshold
        /// yields Visible, else the requested value stands; Loaded re-coerces after switching to
        /// in-form.
        /// </summary>
        public static readonly DependencyProperty FilterVisibilityProperty = DependencyProperty.Register("FilterVisibility", typeof(Visibility), typeof(UIFormLookupControl),
            new UIPropertyMetadata(Visibility.Visible, null, FilterVisibilityCoerceValue));
        /// <summary>
        /// Stays double.MaxValue unless the size-changed handler finds the panes wider than the
        /// control and computes a cap; the details width follows the same rule.
        /// </summary>
        public static readonly DependencyProperty FilterAvailableWidthProperty = DependencyProperty.Register("FilterAvailableWidth", typeof(double), typeof(UIFormLookupControl),
            new PropertyMetadata(double.MaxValue));
        public static readonly DependencyProperty IsFilterScrollableProperty = DependencyProperty.Register("IsFilterScrollable", typeof(bool), typeof(UIFormLookupControl),
            new UIPropertyMetadata(true));
        /// <summary>
        /// Starts expanded; each change calls OnLookupPaneIsExpandedChanged for the left pane,
        /// which returns early while the control has no window or is hidden.
        /// </summary>
        public static readonly DependencyProperty IsFilterExpandedProperty = DependencyProperty.Register("IsFilterExpanded", typeof(bool), typeof(UIFormLookupControl),
            new UIPropertyMetadata(true, FilterIsExpandedChanged));
        /// <summary>
        /// When true, loading sets FilterVisibility to Visible only if the row threshold was
        /// already hit, else Collapsed.
        /// </summary>
        public static readonly DependencyProperty OnlyShowFilterOverThresholdProperty = DependencyProperty.Register("ShowFilterOverThreshold", typeof(bool), typeof(UIFormLookupControl),
            new UIPropertyMetadata(false));

        public static readonly DependencyProperty PredictableFilterWidthWhenIsWideListFalseProperty = DependencyProperty.Register("PredictableFilterWidthWhenIsWideListFalse", typeof(double?), typeof(UIFormLookupControl),
            new PropertyMetadata(null));

        public static readonly DependencyProperty DetailsPartProperty = DependencyProperty.Register("DetailsPart", typeof(UIElement), typeof(UIFormLookupControl),
            new FrameworkPropertyMetadata(null, DetailsPart_Changed));
        public static readonly DependencyProperty DetailsRightTypeProperty = DependencyProperty.Register("DetailsRightType", typeof(RightType), typeof(UIFormLookupControl),
            new UIPropertyMetadata(RightType.None));
        /// <summary>
        /// Unlike the filter, coercion here only forces Collapsed for in-form display; a threshold
        /// hit does not change it.
        /// </summary>
        public static readonly DependencyProperty DetailsVisibilityProperty = DependencyProperty.Register("DetailsVisibility", typeof(Visibility), typeof(UIFormLookupControl),
            new UIPropertyMetadata(Visibility.Visible, null, DetailsVisibilityCoerceValue));
        public static readonly DependencyProperty DetailsAvailableWidthProperty = DependencyProperty.Register("DetailsAvailableWidth", typeof(double), typeof(UIFormLookupControl),
            new PropertyMetadata(double.MaxValue));
        public static readonly DependencyProperty IsSlaveScrollableProperty = DependencyProperty.Register("IsSlaveScrollable", typeof(bool), typeof(UIFormLookupControl),
            new UIPropertyMetadata(true));
        /// <summary>
        /// Starts collapsed, unlike the filter pane; changes reach the same window-resizing handler
        /// with the right-pane flag.
        /// </summary>
        public static readonly DependencyProperty IsSlaveExpandedProperty = DependencyProperty.Register("IsSlaveExpanded", typeof(bool), typeof(UIFormLookupControl),
            new UIPropertyMetadata(false, SlaveIsExpandedChanged));

        public static readonly DependencyProperty PredictableDetailsWidthWhenIsWideListFalseProperty = DependencyProperty.Register("PredictableDetailsWidthWhenIsWideListFalse", typeof(double?), typeof(UIFormLookupControl),
            new PropertyMetadata(null));

        #endregion
    }
}

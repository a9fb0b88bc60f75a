using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Scaling;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    public class AllRenderedWindowWithTitle : AllRenderedWindow
    {
        #region DependencyProperties

        /// <summary>
        /// Identifies the <see cref="AllRenderedWindowWithTitle.SubPartTemplate"/> dependency property.
        /// This property indicates the ControlTemplate which will be instantiated in <see cref="Lanlavik.Windows.Controls.AllRenderedWindowWithTitle.SubPart"/>
        /// property during next ApplyTemplate event.
        /// <see cref="Lanlavik.Windows.Controls.AllRenderedWindowWithTitle.SubPart"/> may be null if SubPartTemplate is null.
        /// </summary>
        public static readonly DependencyProperty SubPartTemplateProperty = DependencyProperty.Register("SubPartTemplate",
            typeof(ControlTemplate),
            typeof(AllRenderedWindowWithTitle),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="AllRenderedWindowWithTitle.SubPart"/> dependency property.
        /// This property indicates the UIElement instantiated from <see cref="Lanlavik.Windows.Controls.AllRenderedWindowWithTitle.SubPartTemplate"/> property.
        /// </summary>
        public static readonly DependencyProperty SubPartProperty = DependencyProperty.Register("SubPart",
            typeof(UIElement),
            typeof(AllRenderedWindowWithTitle),
            new UIPropertyMetadata(null));
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Lanlavik.Windows.Controls.AllRenderedWindowWithTitle"/> class.
        /// </summary>
        /// <remarks>Actually uses the WindowWithTitle caption. Can be overwritten in XAML file.</remarks>
        public AllRenderedWindowWithTitle()
        {
            // Theme resource read at construction; the cast throws if it is missing or not a
            // double, and XAML may set CaptionHeight again afterwards.
            this.CaptionHeight = (double)ThemeHelper.FindResource("WindowWithTitleGripHeight");
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the template of the subpart.
        /// </summary>
        /// <value>The sub part template.</value>
        public ControlTemplate SubPartTemplate
        {
            get { return (ControlTemplate)GetValue(SubPartTemplateProperty); }
            set { SetValue(SubPartTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the actual sub part object.
        /// </summary>
        /// <value>The sub part.</value>
        /// <remarks>The sub part is automatically instanciated and filled with current value of the <see cref="Lanlavik.Windows.Controls.AllRenderedWindowWithTitle.SubPartTemplate"/> property.</remarks>
        public UIElement SubPart
        {
            get { return (UIElement)GetValue(SubPartProperty); }
            set { SetValue(SubPartProperty, value); }
        }
        #endregion

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A new SubPart is built from the template on each template application; a null
            // template leaves the old SubPart in place.
            if (SubPartTemplate != null)
            {
                // Content that is not a UIElement gives a null SubPart.
                SubPart = SubPartTemplate.LoadContent() as UIElement;
            }
        }

        protected override void OnApplyScale()
        {
            base.OnApplyScale();

            // Runs after the base scaling so the dialog size and location are set from the scaled
            // values.
            ScalingHelper.DefineDialogWindowMaxSizeAndDefaultLocation(this);
        }
        #endregion
    }
}

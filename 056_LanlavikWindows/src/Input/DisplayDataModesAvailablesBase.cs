/*
 * Builds, once per application domain, the shared set of display modes (text, three image sizes,
 * form and touch) and the group that gathers the three image modes. The static constructor
 * triggers the construction, so the fields are filled on the first touch of the class, and a guard
 * flag turns later calls of Initialize into no-ops. Icons come from the application's resources at
 * run time and from the theme lookup in a designer, while the header and tooltip texts are given
 * as resource ids resolved from the framework's resources.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Resources;
using Lanlavik.Windows.Themes;
using System.Resources;
using System.Windows;
using System.Windows.Media;
namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Defines the list of available DisplayDataMode.
    /// </summary>
    public static class DisplayDataModesAvailablesBase
    {
        #region Fields

        /// <summary>
        /// Set only after all mode objects exist; it keeps the fields from being replaced by new
        /// instances when Initialize is called again.
        /// </summary>
        private static bool _isRegistred = false;

        /// <summary>
        /// Text display mode.
        /// </summary>
        public static DisplayDataMode Text;

        /// <summary>
        /// Small image display mode.
        /// </summary>
        public static DisplayDataMode ImageWithSmallSize;

        /// <summary>
        /// Normal image display mode.
        /// </summary>
        public static DisplayDataMode ImageWithNormalSize;

        /// <summary>
        /// Large image display mode.
        /// </summary>
        public static DisplayDataMode ImageWithLargeSize;

        /// <summary>
        /// Form display mode.
        /// </summary>
        public static DisplayDataMode Form;

        /// <summary>
        /// Touch display mode.
        /// </summary>
        public static DisplayDataMode Touch;

        /// <summary>
        /// Group of the image display modes.
        /// </summary>
        public static DisplayDataModeGroup ImageGroup;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the <see cref="DisplayDataModesAvailablesBase"/> class.
        /// </summary>
        static DisplayDataModesAvailablesBase()
        {
            // Any outside call to Initialize first runs this constructor, so by the time that
            // call's own body executes the flag is already true and nothing is rebuilt.
            Initialize();
        }

        #endregion

        #region Initializer

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public static void Initialize()
        {
            if (!_isRegistred )
            {
                // In a designer the application object's resources are not used; the design branch
                // below builds the same modes with icons looked up through ThemeHelper instead.
                if (!DesignModeHelper.IsInDesignMode)
                {
                    // The group is created first because the three image modes take it as their
                    // group argument; the Text mode passes null and so belongs to no group.
                    ImageGroup = new DisplayDataModeGroup("Image", ApplicationBase.Current.Resources["IconeImage"] as ImageSource, "//Ribbon.DisplayDataModeImageGroup", "//Ribbon.DisplayDataModeImageTooltip");
                    // The "as ImageSource" cast gives a null icon, without an exception, when a
                    // resource key is missing or holds another type.
                    Text = new DisplayDataMode("Text", ApplicationBase.Current.Resources["IconeTableau"] as ImageSource, "//Ribbon.DisplayDataModeText", "//Ribbon.DisplayDataModeTextTooltip", null, ResourcesSource.Framework);
                    ImageWithSmallSize = new DisplayDataMode("ImageWithSmallSize", ApplicationBase.Current.Resources["IconePetiteImage"] as ImageSource, "//Ribbon.DisplayDataModeSmallImage", "//Ribbon.DisplayDataModeImageTooltip", ImageGroup, ResourcesSource.Framework);
                    ImageWithNormalSize = new DisplayDataMode("ImageWithNormalSize", ApplicationBase.Current.Resources["IconeMoyenneImage"] as ImageSource, "//Ribbon.DisplayDataModeNormalImage", "//Ribbon.DisplayDataModeImageTooltip", ImageGroup, ResourcesSource.Framework);
                    ImageWithLargeSize = new DisplayDataMode("ImageWithLargeSize", ApplicationBase.Current.Resources["IconeGrandeImage"] as ImageSource, "//Ribbon.DisplayDataModeLargeImage", "//Ribbon.DisplayDataModeImageTooltip", ImageGroup, ResourcesSource.Framework);
                    // Form and Touch use a shorter argument list than the modes above and share
                    // the same icon resource.
                    Form = new DisplayDataMode("Form", ApplicationBase.Current.Resources["IconeFiche"] as ImageSource, "//Ribbon.DisplayDataModeForm", null, ResourcesSource.Framework);
                    Touch = new DisplayDataMode("Touch", ApplicationBase.Current.Resources["IconeFiche"] as ImageSource, "//Ribbon.DisplayDataModeTouch", null, ResourcesSource.Framework);
                }
                else
                {
                    // Same keys, ids and groupings as the run-time branch, so both branches
                    // produce the same set of modes.
                    ImageGroup = new DisplayDataModeGroup("Image", ThemeHelper.FindResource("IconeImage") as ImageSource, "//Ribbon.DisplayDataModeImageGroup", "//Ribbon.DisplayDataModeImageTooltip");
                    Text = new DisplayDataMode("Text", ThemeHelper.FindResource("IconeTableau") as ImageSource, "//Ribbon.DisplayDataModeText", "//Ribbon.DisplayDataModeTextTooltip", null, ResourcesSource.Framework);
                    ImageWithSmallSize = new DisplayDataMode("ImageWithSmallSize", ThemeHelper.FindResource("IconePetiteImage") as ImageSource, "//Ribbon.DisplayDataModeSmallImage", "//Ribbon.DisplayDataModeImageTooltip", ImageGroup, ResourcesSource.Framework);
                    ImageWithNormalSize = new DisplayDataMode("ImageWithNormalSize", ThemeHelper.FindResource("IconeMoyenneImage") as ImageSource, "//Ribbon.DisplayDataModeNormalImage", "//Ribbon.DisplayDataModeImageTooltip", ImageGroup, ResourcesSource.Framework);
                    ImageWithLargeSize = new DisplayDataMode("ImageWithLargeSize", ThemeHelper.FindResource("IconeGrandeImage") as ImageSource, "//Ribbon.DisplayDataModeLargeImage", "//Ribbon.DisplayDataModeImageTooltip", ImageGroup, ResourcesSource.Framework);
                    Form = new DisplayDataMode("Form", ThemeHelper.FindResource("IconeFiche") as ImageSource, "//Ribbon.DisplayDataModeForm", null, ResourcesSource.Framework);
                    Touch = new DisplayDataMode("Touch", ThemeHelper.FindResource("IconeFiche") as ImageSource, "//Ribbon.DisplayDataModeTouch", null, ResourcesSource.Framework);
                }
                // Set outside both branches, so either path marks the modes as built.
                _isRegistred = true;
            }
        }

        #endregion
    }
}

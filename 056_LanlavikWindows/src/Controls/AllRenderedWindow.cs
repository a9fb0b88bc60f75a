using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Lanlavik.Windows.Host;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Fenêtre de base de l'application : au chargement, elle applique la mise à l'échelle puis
    /// signale que ses liaisons de taille sont posées ; sa taille maximale suit l'écran qui
    /// l'affiche et son bouton de fermeture suit l'option <see cref="DialogHostOptions.HideCloseButtonProperty"/>.
    /// </summary>
    public class AllRenderedWindow : Window
    {
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        /// <summary>
        /// DependencyProperty de la propriété <see cref="CaptionHeight"/>.
        /// </summary>
        public static readonly DependencyProperty CaptionHeightProperty =
            DependencyProperty.Register("CaptionHeight", typeof(double), typeof(AllRenderedWindow), new FrameworkPropertyMetadata(SystemParameters.CaptionHeight));

        /// <summary>
        /// Constructeur.
        /// </summary>
        public AllRenderedWindow()
        {
            Loaded += AllRenderedWindow_Loaded;
            LocationChanged += AllRenderedWindow_LocationChanged;
            SourceInitialized += AllRenderedWindow_SourceInitialized;
            DependencyPropertyDescriptor.FromProperty(DialogHostOptions.HideCloseButtonProperty, typeof(AllRenderedWindow))
                .AddValueChanged(this, HideCloseButton_Changed);
        }

        /// <summary>
        /// Se produit quand la fenêtre chargée a appliqué sa mise à l'échelle et sa taille.
        /// </summary>
        public event RoutedEventHandler BindingsOnSizeDone;

        /// <summary>
        /// Hauteur de la barre de titre dessinée par la fenêtre.
        /// </summary>
        public double CaptionHeight
        {
            get { return (double)GetValue(CaptionHeightProperty); }
            set { SetValue(CaptionHeightProperty, value); }
        }

        /// <summary>
        /// Appelée au chargement de la fenêtre, avant la mise à l'échelle.
        /// </summary>
        protected virtual void OnLoaded()
        {
        }

        /// <summary>
        /// Applique la mise à l'échelle à la fenêtre chargée ; la fenêtre de base n'en applique aucune.
        /// </summary>
        protected virtual void OnApplyScale()
        {
        }

        /// <summary>
        /// Borne la taille maximale de la fenêtre à la zone de travail de l'écran qui l'affiche.
        /// </summary>
        protected virtual void UpdateCurrentMonitorWindowMaxSize()
        {
            var source = PresentationSource.FromVisual(this) as HwndSource;
            if (source == null || source.CompositionTarget == null)
            {
                return;
            }
            var workingArea = System.Windows.Forms.Screen.FromHandle(source.Handle).WorkingArea;
            var toDevice = source.CompositionTarget.TransformFromDevice;
            Point topLeft = toDevice.Transform(new Point(workingArea.Left, workingArea.Top));
            Point bottomRight = toDevice.Transform(new Point(workingArea.Right, workingArea.Bottom));
            MaxWidth = bottomRight.X - topLeft.X;
            MaxHeight = bottomRight.Y - topLeft.Y;
        }

        private void AllRenderedWindow_Loaded(object sender, RoutedEventArgs e)
        {
            OnLoaded();
            OnApplyScale();
            UpdateCurrentMonitorWindowMaxSize();
            RoutedEventHandler handler = BindingsOnSizeDone;
            if (handler != null)
            {
                handler(this, new RoutedEventArgs());
            }
        }

        private void AllRenderedWindow_LocationChanged(object sender, EventArgs e)
        {
            if (IsLoaded)
            {
                UpdateCurrentMonitorWindowMaxSize();
            }
        }

        private void AllRenderedWindow_SourceInitialized(object sender, EventArgs e)
        {
            UpdateCloseButton();
        }

        private void HideCloseButton_Changed(object sender, EventArgs e)
        {
            UpdateCloseButton();
        }

        /// <summary>
        /// Retire ou remet le menu système de la fenêtre, qui porte son bouton de fermeture.
        /// </summary>
        private void UpdateCloseButton()
        {
            IntPtr handle = new WindowInteropHelper(this).Handle;
            if (handle == IntPtr.Zero)
            {
                return;
            }
            int style = GetWindowLong(handle, GWL_STYLE);
            int newStyle = DialogHostOptions.GetHideCloseButton(this) ? style & ~WS_SYSMENU : style | WS_SYSMENU;
            if (newStyle != style)
            {
                SetWindowLong(handle, GWL_STYLE, newStyle);
            }
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}

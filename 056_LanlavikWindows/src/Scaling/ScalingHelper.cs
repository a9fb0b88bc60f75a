using System;
using System.Windows;
using System.Windows.Media;

namespace Lanlavik.Windows.Scaling
{
    /// <summary>
    /// Mise à l'échelle des fenêtres de l'application : facteur choisi par l'utilisateur (en pourcentage),
    /// taille d'écran, mise à l'échelle des fenêtres modales et taille maximale des dialogues.
    /// </summary>
    public static class ScalingHelper
    {
        /// <summary>
        /// Facteur d'échelle par défaut, en pourcentage.
        /// </summary>
        public const double DefaultScaleFactor = 100;

        /// <summary>
        /// Facteur d'échelle minimal, en pourcentage.
        /// </summary>
        public const double MinScaleFactor = 50;

        /// <summary>
        /// Facteur d'échelle maximal, en pourcentage.
        /// </summary>
        public const double MaxScaleFactor = 200;

        /// <summary>
        /// DependencyProperty attachée qui indique qu'une fenêtre modale a été mise à l'échelle.
        /// </summary>
        public static readonly DependencyProperty IsModalScaledProperty =
            DependencyProperty.RegisterAttached("IsModalScaled", typeof(bool), typeof(ScalingHelper), new FrameworkPropertyMetadata(false));

        private static double _scaleFactor = DefaultScaleFactor;
        private static double _screenSize;

        /// <summary>
        /// Indique si un facteur d'échelle ou une taille d'écran a été appliqué.
        /// </summary>
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Facteur d'échelle choisi, en pourcentage, borné à [<see cref="MinScaleFactor"/>, <see cref="MaxScaleFactor"/>] ;
        /// les fenêtres modales déjà mises à l'échelle suivent le nouveau facteur.
        /// </summary>
        public static double ScaleFactor
        {
            get { return _scaleFactor; }
            set
            {
                _scaleFactor = Math.Max(MinScaleFactor, Math.Min(MaxScaleFactor, value));
                IsInitialized = true;
                RescaleModalWindows();
            }
        }

        /// <summary>
        /// Taille d'écran saisie par l'utilisateur ; une valeur négative est ramenée à zéro.
        /// </summary>
        public static double ScreenSize
        {
            get { return _screenSize; }
            set
            {
                _screenSize = Math.Max(0, value);
                IsInitialized = true;
            }
        }

        /// <summary>
        /// Facteur à appliquer aux transformations (1 pour 100 %).
        /// </summary>
        public static double TotalScaleFactor
        {
            get { return _scaleFactor / DefaultScaleFactor; }
        }

        /// <summary>
        /// Indique si la fenêtre a été mise à l'échelle comme fenêtre modale.
        /// </summary>
        public static bool GetIsModalScaled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsModalScaledProperty);
        }

        /// <summary>
        /// Marque la fenêtre comme mise à l'échelle.
        /// </summary>
        public static void SetIsModalScaled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsModalScaledProperty, value);
        }

        /// <summary>
        /// Applique le facteur d'échelle au contenu de la fenêtre ; une taille fixée de la fenêtre suit le facteur.
        /// </summary>
        public static void Scale(Window window)
        {
            var content = window.Content as FrameworkElement;
            if (content == null)
            {
                return;
            }
            double previous = 1;
            var transform = content.LayoutTransform as ScaleTransform;
            if (transform != null)
            {
                previous = transform.ScaleX;
            }
            double factor = TotalScaleFactor;
            content.LayoutTransform = factor == 1 ? Transform.Identity : new ScaleTransform(factor, factor);
            if (window.SizeToContent == SizeToContent.Manual)
            {
                if (!double.IsNaN(window.Width))
                {
                    window.Width = window.Width * factor / previous;
                }
                if (!double.IsNaN(window.Height))
                {
                    window.Height = window.Height * factor / previous;
                }
            }
        }

        /// <summary>
        /// Borne la taille de la fenêtre de dialogue à la zone de travail de l'écran et la centre
        /// sur sa propriétaire (ou sur l'écran) si aucune position ne lui est donnée.
        /// </summary>
        public static void DefineDialogWindowMaxSizeAndDefaultLocation(Window window)
        {
            Rect workArea = SystemParameters.WorkArea;
            Window reference = window.Owner ?? window;
            var source = PresentationSource.FromVisual(reference) as System.Windows.Interop.HwndSource;
            if (source != null)
            {
                var screen = System.Windows.Forms.Screen.FromHandle(source.Handle);
                Matrix toDevice = source.CompositionTarget.TransformFromDevice;
                Point topLeft = toDevice.Transform(new Point(screen.WorkingArea.Left, screen.WorkingArea.Top));
                Point bottomRight = toDevice.Transform(new Point(screen.WorkingArea.Right, screen.WorkingArea.Bottom));
                workArea = new Rect(topLeft, bottomRight);
            }
            window.MaxWidth = workArea.Width;
            window.MaxHeight = workArea.Height;
            if (double.IsNaN(window.Left) && double.IsNaN(window.Top) && window.WindowStartupLocation == WindowStartupLocation.Manual)
            {
                window.WindowStartupLocation = window.Owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            }
        }

        private static void RescaleModalWindows()
        {
            if (Application.Current == null)
            {
                return;
            }
            foreach (Window window in Application.Current.Windows)
            {
                if (GetIsModalScaled(window))
                {
                    Scale(window);
                }
            }
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Expander dont le dépliage et le repliage peuvent être annulés par les évènements
    /// <see cref="PreviewExpand"/> et <see cref="PreviewCollapse"/>.
    /// </summary>
    public class ExtendedExpander : Expander
    {
        /// <summary>
        /// Nom du bouton de dépliage dans le modèle de l'expander.
        /// </summary>
        private const string ExpanderButtonNameInTemplate = "HeaderSite";

        /// <summary>
        /// Évènement levé avant le dépliage ; le marquer comme traité annule le dépliage.
        /// </summary>
        public static readonly RoutedEvent PreviewExpandEvent =
            EventManager.RegisterRoutedEvent("PreviewExpand", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ExtendedExpander));

        /// <summary>
        /// Évènement levé avant le repliage ; le marquer comme traité annule le repliage.
        /// </summary>
        public static readonly RoutedEvent PreviewCollapseEvent =
            EventManager.RegisterRoutedEvent("PreviewCollapse", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ExtendedExpander));

        static ExtendedExpander()
        {
            IsExpandedProperty.OverrideMetadata(typeof(ExtendedExpander), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, CoerceIsExpanded));
        }

        /// <summary>
        /// Se produit avant le dépliage.
        /// </summary>
        public event RoutedEventHandler PreviewExpand
        {
            add { AddHandler(PreviewExpandEvent, value); }
            remove { RemoveHandler(PreviewExpandEvent, value); }
        }

        /// <summary>
        /// Se produit avant le repliage.
        /// </summary>
        public event RoutedEventHandler PreviewCollapse
        {
            add { AddHandler(PreviewCollapseEvent, value); }
            remove { RemoveHandler(PreviewCollapseEvent, value); }
        }

        /// <summary>
        /// Bouton de dépliage du modèle, null tant que le modèle n'est pas appliqué.
        /// </summary>
        public ToggleButton ExpanderButton
        {
            get { return Template == null ? null : Template.FindName(ExpanderButtonNameInTemplate, this) as ToggleButton; }
        }

        private static object CoerceIsExpanded(DependencyObject d, object baseValue)
        {
            var expander = (ExtendedExpander)d;
            bool requested = (bool)baseValue;
            if (requested == expander.IsExpanded || !expander.IsLoaded)
            {
                return baseValue;
            }

            var args = new RoutedEventArgs(requested ? PreviewExpandEvent : PreviewCollapseEvent, expander);
            expander.RaiseEvent(args);
            // L'évènement traité annule le changement : l'expander garde son état courant.
            return args.Handled ? !requested : requested;
        }
    }
}

/*
 * A WPF value converter that turns a criteria-window operating mode into a Visibility, so one XAML
 * element can be shown or hidden per mode. The visibility for each of the three known modes comes
 * from a settable property, usually set where the converter is declared in XAML.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIRules
{
    public class ModeFenetreCriteresToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// All three modes start as Collapsed, so an element bound through this converter is hidden
        /// in a known mode unless the matching property is set to another value.
        /// </summary>
        public ModeFenetreCriteresToVisibilityConverter()
        {
            ModeAvanceVisibilite = Visibility.Collapsed;
            ModeCompletVisibilite = Visibility.Collapsed;
            ModeCompletMesEditionsVisibilite = Visibility.Collapsed;
        }

        /// <summary>
        /// Visibilité en mode avancé.
        /// </summary>
        public Visibility ModeAvanceVisibilite { get; set; }

        /// <summary>
        /// Visibilité en mode complet.
        /// </summary>
        public Visibility ModeCompletVisibilite { get; set; }

        /// <summary>
        /// Visibilité en mode complet depuis mes éditions.
        /// </summary>
        public Visibility ModeCompletMesEditionsVisibilite { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Visible is the fallback for any mode value that matches none of the three cases
            // below.
            var visibilite = Visibility.Visible;

            // The cast unboxes value, so value must be a boxed ModeFonctionnementFenetreCriteres;
            // a null value throws before any case is reached.
            switch ((ModeFonctionnementFenetreCriteres)value)
            {
                case ModeFonctionnementFenetreCriteres.CriteresAvances:
                    visibilite = ModeAvanceVisibilite;
                    break;
                case ModeFonctionnementFenetreCriteres.CriteresComplets:
                    visibilite = ModeCompletVisibilite;
                    break;
                case ModeFonctionnementFenetreCriteres.CriteresCompletsPourMesEditions:
                    visibilite = ModeCompletMesEditionsVisibilite;
                    break;
            }

            return visibilite;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // No mapping from Visibility back to a mode is done; the incoming value is returned
            // unchanged.
            return value;
        }
    }
}

namespace Lanlavik.Windows.Input
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Liste de modes d'affichage des données. En XAML, elle s'écrit comme la liste de leurs identifiants séparés par
    /// des points-virgules ("Texte;Graphique").
    /// </summary>
    [TypeConverter(typeof(DisplayDataModeCollection.Converter))]
    public class DisplayDataModeCollection : ObservableCollection<DisplayDataMode>
    {
        /// <summary>
        /// Convertit une liste d'identifiants séparés par des points-virgules en <see cref="DisplayDataModeCollection"/>.
        /// </summary>
        public sealed class Converter : TypeConverter
        {
            /// <summary>
            /// Seules les chaînes sont converties.
            /// </summary>
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
            }

            /// <summary>
            /// Les identifiants inconnus sont ignorés.
            /// </summary>
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                string modes = value as string;
                if (modes != null)
                {
                    return DisplayDataMode.GetDisplayDataModes(modes);
                }

                return base.ConvertFrom(context, culture, value);
            }
        }
    }
}

namespace Lanlavik.Windows.Input
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Convertit l'identifiant d'un mode d'affichage (XAML) en <see cref="DisplayDataMode"/>, et inversement.
    /// </summary>
    public sealed class DisplayDataModeConverter : TypeConverter
    {
        /// <summary>
        /// Seules les chaînes sont converties.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Conversion vers une chaîne : l'identifiant du mode.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Un identifiant inconnu donne null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string mode = value as string;
            if (mode != null)
            {
                return DisplayDataMode.GetDisplayDataMode(mode);
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Retourne l'identifiant du mode.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            DisplayDataMode displayDataMode = value as DisplayDataMode;
            if (destinationType == typeof(string) && displayDataMode != null)
            {
                return displayDataMode.ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Media;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Convertit l'icône d'un <see cref="ExtendedButton"/> écrite dans le XAML : un nom simple (Print...) désigne
    /// l'image de ce nom dans les ressources du thème (pas d'icône si le thème ne la donne pas) ; un chemin est
    /// lu comme une image.
    /// </summary>
    public class ExtendedButtonIconConverter : TypeConverter
    {
        private static readonly System.Windows.Media.ImageSourceConverter ImageConverter = new System.Windows.Media.ImageSourceConverter();

        /// <summary>
        /// Accepte les textes et ce que le convertisseur d'images accepte.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || ImageConverter.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Donne l'image du thème nommée, ou l'image du chemin.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string texte = value as string;
            if (texte != null && texte.IndexOfAny(new[] { '/', '\\', '.', ':' }) < 0)
            {
                return ThemeHelper.FindResource(texte) as ImageSource;
            }

            return ImageConverter.ConvertFrom(context, culture, value);
        }
    }
}

using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Libellé d'un regroupement de grille dont l'écart est justifié : le libellé (propriété <c>Caption</c>) du
    /// regroupement quand son écart (propriété <c>TotalEcart</c>) est nul, rien sinon.
    /// </summary>
    public class DataGridGroupCaptionIsJustifieConverter : IValueConverter
    {
        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly DataGridGroupCaptionIsJustifieConverter Instance = new DataGridGroupCaptionIsJustifieConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;
            PropertyDescriptorCollection proprietes = TypeDescriptor.GetProperties(value);
            PropertyDescriptor ecart = proprietes["TotalEcart"];
            PropertyDescriptor libelle = proprietes["Caption"];
            if (ecart == null || libelle == null)
                return null;
            object valeurEcart = ecart.GetValue(value);
            bool estJustifie = valeurEcart != null && System.Convert.ToDecimal(valeurEcart, CultureInfo.InvariantCulture) == 0m;
            return estJustifie ? libelle.GetValue(value) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}

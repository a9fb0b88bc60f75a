using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Total d'un regroupement de grille : le nombre de ses lignes, regroupements imbriqués compris. Un regroupement
    /// vide ne donne pas de total (null), pour que la valeur de remplacement de la liaison s'affiche.
    /// </summary>
    public class DataGridGroupToTotalConverter : IValueConverter
    {
        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly DataGridGroupToTotalConverter Instance = new DataGridGroupToTotalConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var lignes = value as IEnumerable;
            if (lignes == null)
                return null;
            int total = Compter(lignes);
            return total == 0 ? null : (object)total;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        private static int Compter(IEnumerable lignes)
        {
            int total = 0;
            foreach (object ligne in lignes)
            {
                var groupe = ligne as CollectionViewGroup;
                total += groupe != null ? Compter(groupe.Items) : 1;
            }
            return total;
        }
    }
}

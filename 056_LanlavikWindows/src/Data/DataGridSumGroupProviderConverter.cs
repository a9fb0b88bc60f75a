using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Total d'une propriété sur les lignes d'une grille (toutes ses lignes, celles d'un regroupement ou les lignes
    /// sélectionnées) : le paramètre (<see cref="DataGridSumParameter"/>) nomme la propriété et le type des valeurs.
    /// </summary>
    public class DataGridSumGroupProviderConverter : IValueConverter
    {
        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly DataGridSumGroupProviderConverter Instance = new DataGridSumGroupProviderConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var parametre = parameter as DataGridSumParameter;
            var lignes = value as IEnumerable;
            if (parametre == null || lignes == null || string.IsNullOrEmpty(parametre.PropertyName))
                return null;
            return Additionner(lignes, parametre);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        /// <summary>
        /// Indique si la ligne entre dans le total.
        /// </summary>
        protected virtual bool EstAdditionnee(object ligne, DataGridSumParameter parametre)
        {
            return true;
        }

        /// <summary>
        /// Additionne la propriété sur les lignes, celles des regroupements comprises ; un montant est arrondi à
        /// deux décimales.
        /// </summary>
        private decimal Additionner(IEnumerable lignes, DataGridSumParameter parametre)
        {
            decimal total = 0m;
            foreach (object ligne in lignes)
            {
                var groupe = ligne as CollectionViewGroup;
                if (groupe != null)
                {
                    total += Additionner(groupe.Items, parametre);
                    continue;
                }
                if (ligne == null || !EstAdditionnee(ligne, parametre))
                    continue;
                object valeur = LireValeur(ligne, parametre.PropertyName);
                if (valeur != null && valeur != DBNull.Value)
                    total += System.Convert.ToDecimal(valeur, CultureInfo.InvariantCulture);
            }
            return parametre.TypeDonnee == DataGridSumDataType.Money ? System.Math.Round(total, 2) : total;
        }

        /// <summary>
        /// Valeur de la propriété nommée de la ligne (null si la ligne ne l'a pas).
        /// </summary>
        protected static object LireValeur(object ligne, string nomPropriete)
        {
            PropertyDescriptor propriete = TypeDescriptor.GetProperties(ligne)[nomPropriete];
            return propriete != null ? propriete.GetValue(ligne) : null;
        }
    }
}

using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Total d'une propriété sur les lignes d'un regroupement de grille : seules les lignes qui portent une valeur
    /// de la propriété de regroupement (<see cref="DataGridYearSumParameter.ExpandablePropertyName"/>) sont additionnées.
    /// </summary>
    public class DataGridSumYearProviderConverter : DataGridSumGroupProviderConverter
    {
        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static new readonly DataGridSumYearProviderConverter Instance = new DataGridSumYearProviderConverter();

        protected override bool EstAdditionnee(object ligne, DataGridSumParameter parametre)
        {
            var parametreRegroupement = parametre as DataGridYearSumParameter;
            if (parametreRegroupement == null || string.IsNullOrEmpty(parametreRegroupement.ExpandablePropertyName))
                return true;
            object valeurRegroupement = LireValeur(ligne, parametreRegroupement.ExpandablePropertyName);
            return valeurRegroupement != null && !string.IsNullOrEmpty(valeurRegroupement.ToString());
        }
    }
}

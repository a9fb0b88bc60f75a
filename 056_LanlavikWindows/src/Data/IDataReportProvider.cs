using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Colonne qui fournit la valeur d'une ligne pour un rapport de données (export Excel par exemple).
    /// </summary>
    public interface IDataReportProvider
    {
        /// <summary>
        /// Retourne la valeur de la ligne donnée pour la destination du rapport.
        /// </summary>
        object GetDataReport(object dataItem, DataReportTarget target);

        /// <summary>
        /// Met en forme une valeur pour le rapport.
        /// </summary>
        object FormatDataReport(object value);
    }
}

using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lanlavik.Windows.Data.GridPrinting
{
    /// <summary>
    /// Classe FormDescription permetant d'avoir la description d'impression pour une colonne dans un tableau ExtendedDataGrid
    /// </summary>
    public class FormDescription
    {
        /// <summary>
        /// Obtient la collection de ColumDescription 
        /// </summary>
        [XmlArray]
        public List<ColumnDescription> ColumnsDescriptions
        {
            get { return _columnsDescriptions; }
            set { _columnsDescriptions = value; }
        }

        /// <summary>
        /// Null until it is set or filled by deserialisation.
        /// </summary>
        List<ColumnDescription> _columnsDescriptions;
    }
}

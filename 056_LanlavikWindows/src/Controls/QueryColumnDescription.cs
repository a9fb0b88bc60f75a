using System;
using System.Globalization;
using System.Windows.Data;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Description d'une colonne sur laquelle porte une recherche ou un filtre : libellé, liaison
    /// vers la propriété, rang et participation à la recherche par défaut.
    /// </summary>
    public class QueryColumnDescription
    {
        private string _path;

        public QueryColumnDescription()
        {
        }

        /// <summary>
        /// Décrit la colonne de grille : son en-tête donne le libellé et sa liaison la propriété.
        /// </summary>
        public QueryColumnDescription(DataGridColumn column)
        {
            Column = column;
            Label = Convert.ToString(column.Header, CultureInfo.CurrentCulture);
            Binding = QueryColumnDescriptionHelper.GetBindingOfColumn(column);
        }

        /// <summary>
        /// Colonne de grille décrite, si elle est connue.
        /// </summary>
        public DataGridColumn Column { get; internal set; }

        /// <summary>
        /// Rang de la colonne parmi les colonnes de la recherche.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Indique si la colonne fait partie de la recherche par défaut.
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Indique si l'utilisateur peut choisir la colonne pour sa recherche.
        /// </summary>
        public bool CanUserChoose { get; set; }

        /// <summary>
        /// Libellé affiché de la colonne.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Liaison de la colonne vers la propriété de l'élément.
        /// </summary>
        public BindingBase Binding { get; set; }

        /// <summary>
        /// Chemin de la propriété recherchée : celui donné, sinon celui de la liaison.
        /// </summary>
        public string Path
        {
            get
            {
                if (_path == null)
                {
                    return QueryColumnDescriptionHelper.GetPathOfBinding(Binding);
                }
                return _path;
            }
            set { _path = value; }
        }
    }
}

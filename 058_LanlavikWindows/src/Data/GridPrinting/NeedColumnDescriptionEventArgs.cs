using System;

namespace Lanlavik.Windows.Data.GridPrinting
{
    /// <summary>
    /// Classe NeedColumnDescriptionEventArgs permetant de personaliser le type d'impression 
    /// </summary>
    public class NeedColumnDescriptionEventArgs : EventArgs
    {
        /// <summary>
        /// Constructeur NeedColumnDescriptionEventArgs 
        /// </summary>
        /// <param name="column">Colonne du tableau à décrire</param>
        public NeedColumnDescriptionEventArgs(Microsoft.Windows.Controls.DataGridColumn column)
        {
            // The column being described, so a handler can choose its print settings from it.
            this.Column = column;
            // Starts with an empty description so handlers can fill in its fields without creating
            // one.
            this.Description = new ColumnDescription();
        }

        /// <summary>
        /// Obtient la description comme ColumnDescription.
        /// </summary>
        public ColumnDescription Description
        {
            get;
            private set;
        }

        /// <summary>
        /// Obtient l'id comme DataGridColumn.
        /// </summary>
        public Microsoft.Windows.Controls.DataGridColumn Column
        {
            get;
            private set;
        }
    }
}

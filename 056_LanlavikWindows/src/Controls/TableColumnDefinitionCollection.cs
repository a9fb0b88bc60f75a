using System.Collections.ObjectModel;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Définitions des colonnes d'un <see cref="TablePanel"/> ; toute modification fait recalculer
    /// la disposition du panneau.
    /// </summary>
    public class TableColumnDefinitionCollection : Collection<TableColumnDefinition>
    {
        private readonly TablePanel _owner;

        /// <summary>
        /// Crée la collection des colonnes du panneau donné.
        /// </summary>
        public TableColumnDefinitionCollection(TablePanel owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, TableColumnDefinition item)
        {
            base.InsertItem(index, item);
            InvalidateOwner();
        }

        protected override void SetItem(int index, TableColumnDefinition item)
        {
            base.SetItem(index, item);
            InvalidateOwner();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            InvalidateOwner();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            InvalidateOwner();
        }

        private void InvalidateOwner()
        {
            if (_owner != null)
            {
                _owner.InvalidateMeasure();
            }
        }
    }
}

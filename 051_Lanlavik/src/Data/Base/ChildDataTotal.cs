using Lanlavik.Data.Totalization;
using Lanlavik.Data.Totalization.Internal;

namespace Lanlavik.Data.Base
{
    /// <summary>
    /// Totaux d'une partie d'une liste (ses éléments sélectionnés...) : mêmes sommes déclarées que les
    /// totaux de la liste, calculées sur cette partie seulement.
    /// </summary>
    public abstract class ChildDataTotal : DataTotalBase
    {
        private readonly DataTotal _parentDataTotal;

        protected ChildDataTotal(DataTotal parentDataTotal)
        {
            _parentDataTotal = parentDataTotal;
        }

        public override DataTotalColumnInformationCollection ColumnInformations
        {
            get { return _parentDataTotal.ColumnInformations; }
        }
    }
}

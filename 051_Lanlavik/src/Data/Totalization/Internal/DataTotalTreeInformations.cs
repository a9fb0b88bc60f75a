using System.Collections.Generic;

namespace Lanlavik.Data.Totalization.Internal
{
    /// <summary>
    /// Arbre des sous-totaux : les chemins des critères de regroupement, du plus englobant au plus fin.
    /// </summary>
    public class DataTotalTreeInformations
    {
        internal DataTotalTreeInformations()
        {
            CriteriaPaths = new List<string>();
        }

        public IList<string> CriteriaPaths { get; private set; }
    }
}

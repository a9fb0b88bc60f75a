using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Paramètre de lookup des cardinalités
    /// </summary>
    public class ParamLookupCardinalite
    {
        /// <summary>
        /// Obtient ou définit la liste de cardinalité à charger
        /// </summary>
        public IEnumerable<EnumCardinalite> ListeCardinalite
        {
            // A null value means every cardinality is offered.
            get;
            set;
        }
    }
}

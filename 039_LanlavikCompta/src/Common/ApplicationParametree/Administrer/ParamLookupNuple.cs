using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Parameters of the n-uple lookup. A null list in any property means no filtering on that
    /// criterion.
    /// </summary>
    public class ParamLookupNuple : ParamLookupCommun
    {
        #region Properties

        /// <summary>
        /// Liste des périmètres des dossiers à charger.
        /// </summary>
        public List<Guid> ListePerimetreId
        {
            get;
            set;
        }

        /// <summary>
        /// Liste des n-uples à exclure du lookup.
        /// </summary>
        public List<Guid> ListeFiltreNupleId
        {
            // Ids listed here are removed from the lookup.
            get;
            set;
        }

        /// <summary>
        /// Liste des processus sur lesquels filtrer les n-uples.
        /// </summary>
        public IEnumerable<Guid> ListeProcessusId
        {
            // Null keeps every process, while an empty sequence keeps no n-uple at all.
            get;
            set;
        }
        #endregion
    }
}

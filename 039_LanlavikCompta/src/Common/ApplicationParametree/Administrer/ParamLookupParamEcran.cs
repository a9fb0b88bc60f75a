using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Screen lookup parameters, added to the shared lookup parameters.
    /// </summary>
    public class ParamLookupParamEcran : ParamLookupCommun
    {

        #region Propriétés

        public List<Guid> ListePerimetreAutorise { get; set; }

        /// <summary>
        /// Called back with the chosen screen id, or null.
        /// </summary>
        public Action<Guid?> ActionRetour { get; set; }

        /// <summary>
        /// Liste des <see cref="EnumTypeEcran"/> qui ne doivent pas apparaître dans la lookup des écrans
        /// </summary>
        public List<EnumTypeEcran> ListeTypeEcranAExclure { get; set; }

        #endregion Propriétés
    }
}

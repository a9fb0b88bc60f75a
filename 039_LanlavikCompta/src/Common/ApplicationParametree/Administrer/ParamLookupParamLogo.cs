/*
 * Holds a single parameterless callback for callers to set; no logic.
 */
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamLookupParamLogo
    {
        #region Propriétés

        public Action ActionOuvrirAdministrationLogo { get; set; }

        #endregion Propriétés
    }
}

/*
 * String-valued lookup module using the empty parameter type, with no filtering or key conversion
 * of its own.
 */
using System.Collections.Generic;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class CycleLookupModule : UIValueLookupModule<CycleLookupModule, string, LookupParamsEmpty>
    {
        #region Méthodes Protected

        /// <summary>
        ///  Méthode de création des valeurs
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<string> LoadValues()
        {
            // A new empty list on each call, so the lookup never offers any value.
            return new List<string>();
        }

        #endregion Méthodes Protected
    }
}

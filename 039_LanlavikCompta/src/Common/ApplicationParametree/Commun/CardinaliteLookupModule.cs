using Lanlavik.Windows.Lookups;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Module de lookup des cardinalités
    /// </summary>
    public class CardinaliteLookupModule : EnumLookupModule<CardinaliteLookupModule, EnumCardinalite, ParamLookupCardinalite>
    {
        #region METHODES

        /// <summary>
        /// Charge les valeurs du lookup d'enumeration
        /// </summary>
        /// <returns>Collection des valeurs</returns>
        protected override IEnumerable<EnumCardinalite> LoadValues()
        {
            // A list supplied by the parameters limits the choices. Null means every value of
            // EnumCardinalite. An empty list means no choices.
            if(Params.Entity.ListeCardinalite != null)
            {
                return Params.Entity.ListeCardinalite;
            }

            // Values are in the order of the enum declaration.
            return Enum.GetValues(typeof(EnumCardinalite)).Cast<EnumCardinalite>();
        }

        #endregion
    }
}

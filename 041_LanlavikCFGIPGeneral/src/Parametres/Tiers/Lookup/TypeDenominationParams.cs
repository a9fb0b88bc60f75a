/*
 * Lookup parameter holding a TypeDenomination list in a backing field; the getter hands back the
 * stored list itself.
 */
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    public class TypeDenominationParams
    {
        private List<TypeDenomination> _typeDenomination;

        public List<TypeDenomination> TypeDenomination
        {
            get => _typeDenomination;
            set => _typeDenomination = value;
        }
    }
}

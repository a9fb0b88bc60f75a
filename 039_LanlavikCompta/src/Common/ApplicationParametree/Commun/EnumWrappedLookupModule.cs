/*
 * Supplies a generic lookup over the values of an enumeration type, wrapping each value in an
 * EnumWrapper so the lookup keys on the raw value and shows its resource string.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Lookup pour les énumérations fournies de manière générique.
    /// </summary>
    /// <typeparam name="TEnum">Type d'énumération managée dans le lookup.</typeparam>
    public class EnumWrappedLookupModule<TEnum> : UICustomLookupModule<EnumWrappedLookupModule<TEnum>, EnumWrapper<TEnum>, TEnum>
        where TEnum : struct
    {
        /// <inheritdoc />
        protected override EnumWrapper<TEnum> KeyToEntity(TEnum key)
        {
            return new EnumWrapper<TEnum>(key);
        }

        /// <inheritdoc />
        protected override IEnumerable<EnumWrapper<TEnum>> LoadEntities()
        {
            // Values for which the visibility helper returns false are left out; every other value
            // is kept, in the order Enum.GetValues returns them.
            return System.Enum.GetValues(typeof(TEnum)).Cast<TEnum>().Where(v=> EnumerationHelperBrameRio.GetIsVisibleOnLookupValue(v)!=false).Select(v => new EnumWrapper<TEnum>(v));
        }

        /// <inheritdoc />
        protected override string ViewToText(EntityViewBase<EnumWrapper<TEnum>> view)
        {
            return view?.Entity.ResourceString;
        }
    }
}

/*
 * Lookup modules that supply the allowed values of a single-valued attribute. The generic base
 * reads AutorizedValues from Params.Entity and returns them only when they are a Collection of
 * exactly the module's value type. Each concrete class closes the generic over itself as TSelf,
 * which the new() constraint requires to be constructible, and over one value type. The
 * object-typed module replaces loading with an exception and serves as the fallback for value
 * types without a dedicated module.
 */
using Lanlavik.Windows.Data.Internal;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Definit un LookupModule générique pour tout attributs monovalué
    /// </summary>
    public class SingleValueAttributeGenericLookupModule<TSelf, TValue> : UIValueLookupModule<TSelf, TValue, UIValueParam>
         where TSelf : SingleValueAttributeGenericLookupModule<TSelf, TValue>, new()
    {
        /// <summary>
        /// Methode de chargement des datas pour le lookupModule
        /// </summary>
        /// <returns></returns>
        protected override System.Collections.Generic.IEnumerable<TValue> LoadValues()
        {
            // The as cast gives null on any mismatch: for IntAttributeGenericLookupModule a
            // Collection<int> is returned as is, while a Collection<long> or a List<int> yields
            // null.
            return Params.Entity.AutorizedValues as System.Collections.ObjectModel.Collection<TValue>;
        }
    }



    /// <summary>
    /// Each concrete module passes its own type as TSelf and only fixes the value type.
    /// </summary>
    public class StringAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<StringAttributeGenericLookupModule, string>
    {
    }

    public class DateTimeAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<DateTimeAttributeGenericLookupModule, System.DateTime>
    {

    }

    public class BoolAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<BoolAttributeGenericLookupModule, System.Boolean>
    {
    }

    public class DoubleAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<DoubleAttributeGenericLookupModule, System.Double>
    {
    }

    public class SByteAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<SByteAttributeGenericLookupModule, System.SByte>
    {
    }

    public class UByteAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<UByteAttributeGenericLookupModule, System.Byte>
    {
    }

    public class DecimalAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<DecimalAttributeGenericLookupModule, System.Decimal>
    {
    }

    public class IntAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<IntAttributeGenericLookupModule, System.Int32>
    {

    }

    public class LongAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<LongAttributeGenericLookupModule, System.Int64>
    {
    }

    public class ShortAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<ShortAttributeGenericLookupModule, System.Int16>
    {
    }

    public class ULongAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<ULongAttributeGenericLookupModule, System.UInt64>
    {
    }

    public class UIntAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<UIntAttributeGenericLookupModule, System.UInt32>
    {
    }

    public class UShortAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<UShortAttributeGenericLookupModule, System.UInt16>
    {
    }

    /// <summary>
    /// Returned by the helper for any value type missing from its table, so loading values through
    /// it always fails.
    /// </summary>
    public class FakeAttributeGenericLookupModule : SingleValueAttributeGenericLookupModule<FakeAttributeGenericLookupModule, object>
    {
        protected override System.Collections.Generic.IEnumerable<object> LoadValues()
        {
            // Raised when the lookup asks for values, with a message asking for a lookup module
            // matching the attribute's value type.
            throw new NotSupportedException("Il faut définir un type de lookup module pour le type de la valeur de cet attribut.");
        }
    }
}

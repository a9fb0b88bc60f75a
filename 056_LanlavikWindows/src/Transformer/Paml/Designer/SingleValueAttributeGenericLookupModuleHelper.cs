/*
 * Maps an attribute's value type to the lookup module type that serves it. The table is filled
 * once in the static constructor and looked up by exact type, so any type not listed gets the
 * fallback module whose loading throws. UIValueParam carries the allowed values as an untyped
 * object that the generic module later casts.
 */
using Lanlavik.Windows.Data.Internal;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    static class SingleValueAttributeGenericLookupModuleHelper
    {
        /// <summary>
        /// Keyed by exact CLR type; only the static constructor writes it.
        /// </summary>
        private static Dictionary<Type, Type> _lookupTypes;

        static SingleValueAttributeGenericLookupModuleHelper()
        {
            // Thirteen entries, one per primitive value type with a dedicated module; float and
            // char are not among them.
            _lookupTypes = new Dictionary<Type, Type>();

            _lookupTypes.Add(typeof(string), typeof(StringAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(System.DateTime), typeof(DateTimeAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(bool), typeof(BoolAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(double), typeof(DoubleAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(sbyte), typeof(SByteAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(byte), typeof(UByteAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(decimal), typeof(DecimalAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(int), typeof(IntAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(long), typeof(LongAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(short), typeof(ShortAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(ulong), typeof(ULongAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(uint), typeof(UIntAttributeGenericLookupModule));
            _lookupTypes.Add(typeof(ushort), typeof(UShortAttributeGenericLookupModule));
        }

        /// <summary>
        /// Exact match only: typeof(int) gives IntAttributeGenericLookupModule, while typeof(int?)
        /// or an enum falls through to FakeAttributeGenericLookupModule.
        /// </summary>
        internal static Type GetSingleValueAttributeGenericLookupModuleTypeForValueType(Type type)
        {
            if (_lookupTypes.ContainsKey(type))
            {
                return _lookupTypes[type];
            }

            return typeof(FakeAttributeGenericLookupModule);
        }
    }

    public class UIValueParam
    {
        /// <summary>
        /// Untyped and null by default; the generic lookup module returns it only if it is a
        /// Collection of its value type.
        /// </summary>
        private object _autorizedValues = null;

        public object AutorizedValues
        {
            get { return _autorizedValues; }
            set { _autorizedValues = value; }
        }
    }
}

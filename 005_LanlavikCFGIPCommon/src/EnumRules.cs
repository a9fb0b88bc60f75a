/*
 * Lists the values of an enum type, and splits a flags value into the single-bit members it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.CFGIP.Common
{
    public static class EnumRules
    {
        public static IEnumerable<TEnum> LoadValues<TEnum>()
        {
            Type type = typeof(TEnum);
            // Nullable<T> is not an enum, so its first generic argument supplies the values.
            if (!typeof(TEnum).IsEnum)
                type = typeof(TEnum).GetGenericArguments().First(); // For nullable    

            foreach (var val in Enum.GetValues(type))
                yield return (TEnum)val;
        }

        public static IEnumerable<Enum> GetUniqueFlagedValues(this Enum enumeration)
        {
            // begin with the first flag
            ulong flag = 0x1;
            foreach (var value in Enum.GetValues(enumeration.GetType()).Cast<Enum>())
            {
                ulong bits = Convert.ToUInt64(value);
                // Values arrive in ascending order, so flag only grows. Only single-bit members
                // that are set in enumeration are yielded: with A=1, B=2, AB=3 and C=4, A|C yields
                // A and C, while zero and AB are skipped.
                while (flag < bits)
                {
                    flag <<= 1;
                }

                if (flag == bits && enumeration.HasFlag(value))
                {
                    yield return value;
                }
            }
        }
    }
}

using System;

namespace Lanlavik.Data.AdvancedFilter
{
    /// <summary>
    /// Critère de comparaison d'un filtre ; les critères permis pour un champ se combinent.
    /// </summary>
    [Flags]
    public enum Criterion
    {
        Equal = 1,
        NotEqual = 2,
        In = 4,
        NotIn = 8,
        Null = 16,
        NotNull = 32,
        Empty = 64,
        NotEmpty = 128,
        GREATER_THAN_EQUAL = 256,
        LESS_THAN_EQUAL = 512,
        Encoding = 1024
    }
}

using System;

namespace Lanlavik.Data.Expressions
{
    /// <summary>
    /// Opérateur de comparaison d'une recherche textuelle ; les opérateurs permis se combinent.
    /// </summary>
    [Flags]
    public enum OperatorType
    {
        StartWith = 1,
        Contains = 2,
        Like = 4,
        Greater = 8,
        OR = 16,
        EqualNonCaseSensitiveWithoutAccent = 32
    }
}

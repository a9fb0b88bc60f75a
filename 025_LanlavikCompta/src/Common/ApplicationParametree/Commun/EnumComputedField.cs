using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Caractéristiques d'un champ calculé (combinables)
    /// </summary>
    [Flags]
    public enum EnumComputedField
    {
        EstForcable = 1,
        EstDate = 2
    }
}

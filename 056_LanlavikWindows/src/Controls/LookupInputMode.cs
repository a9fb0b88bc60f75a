using System;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode de saisie d'un lookup.
    /// </summary>
    [Flags]
    public enum LookupInputMode
    {
        Auto = 0,
        OnlyKnownValue = 0x1,
        AllowUnknownValue = 0x2,
        AddUnknownValue = 0x4,
        NoKeyProposal = 0x8
    }
}

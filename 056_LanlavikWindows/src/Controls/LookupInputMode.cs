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
        Lookup = 0x8,
        ComboBoxAndButton = 0x10,
        ComboBoxOnly = 0x20,
        NoKeyProposal = 0x40
    }
}

using System;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Boutons proposés par une zone de saisie.
    /// </summary>
    [Flags]
    public enum ButtonKinds
    {
        None = 0,
        List = 0x1,
        Complement = 0x2,
        SpinButtons = 0x4,
        AlwaysClear = 0x8
    }
}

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
        ListButton = 0x2,
        Complement = 0x4,
        SpinButtons = 0x8,
        AlwaysClear = 0x10,
        Edit = 0x20,
        Ellipse = 0x40,
        Search = 0x80
    }
}

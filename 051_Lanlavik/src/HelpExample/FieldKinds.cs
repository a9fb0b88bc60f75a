/*
 * Flags for field kinds; the powers of two combine, so Text | Total is 5.
 */
using System;

namespace Lanlavik.HelpExample
{
    [Flags()]
    public enum FieldKinds
    {
        None = 0,
        Text = 1,
        Calcul = 2,
        Total = 4,

        Unique = 8,
        Iterate = 16,
        Detail = 32,
        Array = 64,
        Sort = 128
    }
}

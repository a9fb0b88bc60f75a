/*
 * Wait dialog display modes and flag options, where Cancelable is 1.
 */
using System;

namespace Lanlavik
{
    public enum WaitDialogMode
    {
        Jauge = 0,
        Message = 1,
        Animate = 2
    }

    [Flags()]
    public enum WaitOptions
    {
        None = 0,
        Cancelable = 1
    }
}

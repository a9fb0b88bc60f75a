using System;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Cibles d'un évènement de vue.
    /// </summary>
    [Flags]
    public enum TargetTypeViewEvent
    {
        EventStatic = 0x1,
        InstanceView = 0x2,
        FrameworkElement = 0x4
    }
}

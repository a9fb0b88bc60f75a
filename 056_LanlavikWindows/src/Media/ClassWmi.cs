namespace Lanlavik.Windows.Media
{

    /// <summary>
    /// WMI class list
    /// </summary>
    internal enum ClassWmi
    {
        /// <summary>
        /// Provides information about the Windows operating system. Cannot be created or deleted; methods extract and set infor
        /// </summary>
        Win32_OperatingSystem = 0,

        /// <summary>
        /// Provides information about processor such as TYPE, COMPILATION, DETAILS, CLOCK SPEED
        /// </summary>
        Win32_Processor = 1,

        /// <summary>
        /// Provides information about VideoController such as NAME, RESOLUTION, Type, Memory, RefreshRate
        /// </summary>
        Win32_VideoController = 2
    }
}

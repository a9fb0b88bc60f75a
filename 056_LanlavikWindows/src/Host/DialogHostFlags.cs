namespace Lanlavik.Windows.Host
{
    using System;

    /// <summary>
    /// DialogHostFlags
    /// </summary>
    [Flags]
    public enum DialogHostFlags
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// Yes
        /// </summary>
        Yes = 1,

        /// <summary>
        /// No
        /// </summary>
        No = 1 << 1,

        /// <summary>
        /// OK
        /// </summary>
        OK = 1 << 2,

        /// <summary>
        /// Cancel
        /// </summary>
        Cancel = 1 << 3,

        /// <summary>
        /// Apply
        /// </summary>
        Apply = 1 << 4,

        /// <summary>
        /// Custom1
        /// </summary>
        Custom1 = 1 << 5,

        /// <summary>
        /// Custom2
        /// </summary>
        Custom2 = 1 << 6,

        /// <summary>
        /// Custom3
        /// </summary>
        Custom3 = 1 << 7,

        /// <summary>
        /// Custom4
        /// </summary>
        Custom4 = 1 << 8,

        /// <summary>
        /// Custom5
        /// </summary>
        Custom5 = 1 << 9,

        /// <summary>
        /// Aide
        /// </summary>
        Help = 1 << 10
    }
}

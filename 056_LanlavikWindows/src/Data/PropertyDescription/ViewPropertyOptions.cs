using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Options of a view-value based property
    /// </summary>
    [Flags]
    public enum ViewPropertyOptions
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// The property needs an edit
        /// </summary>
        NeedEdit = 1
    }
}

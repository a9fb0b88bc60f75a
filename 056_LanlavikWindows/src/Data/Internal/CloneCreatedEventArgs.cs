using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Arguments for <see cref="Lanlavik.Windows.Data.Internal.UIElementUtils.CloneCreated"/> event.
    /// </summary>
    public class CloneCreatedEventArgs : WeakEventArgs
    {
        /// <summary>
        /// Gets the original object.
        /// </summary>
        public object OriginalObject
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the clone object.
        /// </summary>
        public object CloneObject
        {
            get;
            internal set;
        }

        #region Constructor

        /// <summary>
        /// Creates a new instance with the couple of source/clone objects.
        /// </summary>
        /// <param name="originalObject"></param>
        /// <param name="cloneObject"></param>
        public CloneCreatedEventArgs(object originalObject, object cloneObject)
        {
            OriginalObject = originalObject;
            CloneObject = cloneObject;
        }

        #endregion
    }
}

using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Windows.Lookups.Internal
{
    /// <summary>
    ///     Class giving typed access to the data of a <see cref="ILookupModule">Lookup Module</see>.
    /// </summary>
    /// <seealso cref="ILookupModule"/>
    /// <seealso cref="ILookupManager"/>
    /// <seealso cref="ILookupContainer"/>
    public class UILookupModuleEntity<TEntity, TParams> where TEntity : class where TParams : class
    {
        private ILookupModule _module = null;

        #region Internal Propeties
        /// <summary>
        /// Must be set before any public property is read, since each one goes through
        /// Module.CurrentManager.
        /// </summary>
        internal ILookupModule Module
        {
            get { return _module; }
            set { _module = value; }
        }
        #endregion


        /// <summary>
        /// Get the typed <see cref="ILookupManager.Params"/> of the module
        /// </summary>
        public TParams Params
        {
            // Null when the manager's parameters are not of type TParams.
            get { return Module.CurrentManager.Params as TParams; }
        }

        /// <summary>
        /// Get the <see cref="ILookupManager.Kind"/> of the module.
        /// </summary>
        public LookupKindBase Kind
        {
            get { return Module.CurrentManager.Kind; }
        }

        /// <summary>
        /// Get the typed <see cref="ILookupManager.Items"/> of the module
        /// </summary>
        public System.Collections.Generic.IList<TEntity> Items
        {
            // Null when the items do not implement IList of TEntity.
            get { return Module.CurrentManager.Items as System.Collections.Generic.IList<TEntity>; }
        }

        /// <summary>
        /// Get the <see cref="ILookupManager.UncommitedSelectedKeys"/> of the module
        /// </summary>
        public System.Collections.IList SelectedKeys
        {
            // The keys picked but not yet committed, not the committed selection.
            get { return Module.CurrentManager.UncommitedSelectedKeys; }
        }
    }
}

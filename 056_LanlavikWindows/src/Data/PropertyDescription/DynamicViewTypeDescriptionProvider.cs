using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data.MetaData;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Represents a <see cref="DynamicView"/> property description provider
    /// </summary>
    public sealed class DynamicViewTypeDescriptionProvider : TypeDescriptionProvider
    {
        #region Private members
        /// <summary>
        /// This is static and has no lock, so every provider instance shares one cache. Entries are
        /// never removed, so a descriptor lives as long as the process.
        /// </summary>
        private static readonly Dictionary<DynamicViewTypeDescription, DynamicViewTypeDescriptor> _alreadyCreated = new Dictionary<DynamicViewTypeDescription, DynamicViewTypeDescriptor>();
        #endregion Private members

        #region Public methods
        /// <summary>
        /// Gets a custom type descriptor for the given type and object.
        /// </summary>
        /// <param name="objectType">The type of object for which to retrieve the type descriptor.</param>
        /// <param name="instance">An instance of the type. Can be <see langword="null"/> if no instance was passed to the <see cref="TypeDescriptor"/>.</param>
        /// <returns>an <see cref="ICustomTypeDescriptor"/> for the <paramref name="objectType"/> <see cref="Type"/></returns>
        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            DynamicView dynEntity = instance as DynamicView;
            // Returning null for anything that is not a DynamicView leaves that object without a
            // custom descriptor from this provider.
            if (dynEntity == null)
                return null;

            DynamicViewTypeDescriptor typeDescriptor;
            // The cache is keyed by TypeDescription, so every view with the same description
            // shares one descriptor. That descriptor is built from the metadata of the first such
            // view seen.
            if (!_alreadyCreated.TryGetValue(dynEntity.TypeDescription, out typeDescriptor))
            {
                typeDescriptor = new DynamicViewTypeDescriptor(dynEntity.DynamicMetaData);
                // Add throws if another thread inserted the same key after the lookup, because the
                // dictionary is not guarded.
                _alreadyCreated.Add(dynEntity.TypeDescription, typeDescriptor);
            }

            return typeDescriptor;
        }
        #endregion Public methods
    }
}

/*
 * Supplies the property list that component-model consumers see for a DynamicView, built from a
 * DynamicViewMetaData. GetProperties copies the metadata's property descriptors once and drops the
 * non-visual ones. It removes BusinessName and DynamicEntityKey when they belong to DynamicEntity,
 * and BusinessName when it belongs to DynamicView. The result is then cached per descriptor
 * instance. The two exclusion sets are static and are built lazily on first use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data.MetaData;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Represents a property description for a given <see cref="DynamicView"/>
    /// </summary>
    /// <seealso cref="DynamicViewTypeDescriptionProvider"/>
    public sealed class DynamicViewTypeDescriptor : CustomTypeDescriptor
    {
        /// <summary>
        /// The metadata is read only on the first GetProperties call. Later changes to it are not
        /// reflected, because the result is cached.
        /// </summary>
        private DynamicViewMetaData _metaData;
        private static HashSet<String> _dynamicEntityNonVisualProperties;
        private static HashSet<String> _dynamicEntityViewNonVisualProperties;
        /// <summary>
        /// Null until the first GetProperties call, then returned for every later call.
        /// </summary>
        private PropertyDescriptorCollection _properties;
        internal DynamicViewTypeDescriptor(DynamicViewMetaData metaData)
        {
            _metaData = metaData;
        }
        #region Private properties
        private static HashSet<String> DynamicEntityNonVisualProperties
        {
            get
            {
                if (_dynamicEntityNonVisualProperties == null)
                {
                    _dynamicEntityNonVisualProperties = new HashSet<string>();
                    // The names are read back through reflection. If a property is renamed or
                    // removed, GetProperty returns null and reading Name throws here, rather than
                    // a stale name being kept silently.
                    _dynamicEntityNonVisualProperties.Add(typeof(DynamicEntity).GetProperty("BusinessName").Name);
                    _dynamicEntityNonVisualProperties.Add(typeof(DynamicEntity).GetProperty("DynamicEntityKey").Name);
                }
                return _dynamicEntityNonVisualProperties;
            }
        }

        private static HashSet<String> DynamicEntityViewNonVisualProperties
        {
            get
            {
                if (_dynamicEntityViewNonVisualProperties == null)
                {
                    _dynamicEntityViewNonVisualProperties = new HashSet<string>();
                    _dynamicEntityViewNonVisualProperties.Add(typeof(DynamicView).GetProperty("BusinessName").Name);
                }
                return _dynamicEntityViewNonVisualProperties;
            }
        }
        #endregion Private properties
        #region Public methods
        /// <returns>a <see cref="PropertyDescriptorCollection"/> containing the <see cref="PropertyDescriptor"/> of the <see cref="DynamicEntity"/> and it's <see cref="DynamicView"/></returns>
        public override PropertyDescriptorCollection GetProperties()
        {
            if (_properties == null)
            {
                PropertyDescriptorCollection props = new PropertyDescriptorCollection(null, false);

                foreach (PropertyDescriptor property in _metaData.AllPropertyDescriptors)
                {
                    // Filtering depends on the descriptor's ComponentType, so a BusinessName on
                    // DynamicEntity and one on DynamicView are each checked against their own set.
                    // Descriptors of any other component type are always kept.
                    if (property.ComponentType == typeof(DynamicEntity))
                    {
                        if (DynamicEntityNonVisualProperties.Contains(property.Name))
                            continue;
                    }
                    else if (property.ComponentType == typeof(DynamicView))
                    {
                        if (DynamicEntityViewNonVisualProperties.Contains(property.Name))
                            continue;
                    }
                    props.Add(property);
                }

                _properties = props;
            }
            return _properties;
        }
        #endregion Public methods
    }
}

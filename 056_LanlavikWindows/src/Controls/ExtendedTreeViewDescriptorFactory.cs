/*
 * Maps an object's runtime type to an ExtendedTreeViewDescriptor and uses that descriptor to list
 * the object's child items. The constructor registers each given descriptor with the base factory,
 * keyed by the type that descriptor declares. Lookups check a per-type cache first and resolve and
 * cache a descriptor only on a miss.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Controls.Internal;
using System.Windows.Controls;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    internal class ExtendedTreeViewDescriptorFactory : TypeHandlerFactory<ExtendedTreeViewDescriptor>
    {
        public ExtendedTreeViewDescriptorFactory(IEnumerable<ExtendedTreeViewDescriptor> descriptors)
        {
            foreach (var descriptor in descriptors)
            {
                RegisterHandler(descriptor);
            }
        }

        #region TypeHandlerFactory<ExtendedTreeViewDescriptor> Membres

        /// <summary>
        /// Registered descriptors are matched against object types by their DescriptorType.
        /// </summary>
        protected override Type GetBaseType(ExtendedTreeViewDescriptor handler)
        {
            return handler.DescriptorType;
        }

        #endregion

        internal ExtendedTreeViewDescriptor GetDescriptor(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            ExtendedTreeViewDescriptor descriptor;
            Type objectType = obj.GetType();
            // On a miss, the handler is resolved for the exact runtime type and cached, so later
            // objects of the same type skip resolution.
            if (!GetCachedHandler(objectType, out descriptor))
            {
                descriptor = DetermineBestHandler(GetDefaultHandler(objectType), objectType);
                CacheHandler(objectType, descriptor);
            }
            return descriptor;
        }

        internal IEnumerable<object> GetSubItems(object obj)
        {
            var desc = GetDescriptor(obj);
            // A missing descriptor surfaces here as NullReferenceException rather than failing
            // inside the call below.
            if (desc == null)
            {
                throw new NullReferenceException("No descriptor for this object !");
            }
            return desc.GetSubItems(obj);
        }


    }
}

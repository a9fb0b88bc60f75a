using System;
using System.Collections.Generic;

namespace Lanlavik.Data.MetaData
{
    /// <summary>
    /// Métadonnées des types d'adaptateurs, construites une fois par type et gardées.
    /// </summary>
    public static class EditableAdapterMetaDataRepository
    {
        private static readonly Dictionary<Type, EditableAdapterMetaData> _metaDatas = new Dictionary<Type, EditableAdapterMetaData>();
        private static readonly object _sync = new object();

        /// <summary>
        /// Métadonnées du type d'adaptateur donné ; l'entité adaptée est déduite de ses classes de base.
        /// </summary>
        public static EditableAdapterMetaData GetFor(Type adapterType)
        {
            return GetFor(adapterType, null);
        }

        /// <summary>
        /// Métadonnées du type d'adaptateur donné pour le type d'entité donné. Les métadonnées d'un
        /// type sont construites au premier appel : le type d'entité des appels suivants est sans effet.
        /// </summary>
        public static EditableAdapterMetaData GetFor(Type adapterType, Type entityType)
        {
            if (adapterType == null)
            {
                throw new ArgumentNullException("adapterType");
            }

            lock (_sync)
            {
                EditableAdapterMetaData metaData;
                if (!_metaDatas.TryGetValue(adapterType, out metaData))
                {
                    metaData = new EditableAdapterMetaData(adapterType, entityType ?? GetEntityType(adapterType));
                    _metaDatas.Add(adapterType, metaData);
                }
                return metaData;
            }
        }

        /// <summary>
        /// Type d'entité d'un adaptateur typé (EditableAdapterBase&lt;T&gt;), ou null.
        /// </summary>
        internal static Type GetEntityType(Type adapterType)
        {
            for (Type type = adapterType; type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(EditableAdapterBase<>))
                {
                    return type.GetGenericArguments()[0];
                }
            }
            return null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Classe d'aide pour la transformation d'un data container en vue dynamique.
    /// </summary>
    public static class DynamicViewHelper
    {
        #region Internal methods

        /// <summary>
        /// Transforme un DataContainer en une liste de vue dynamique.
        /// </summary>
        /// <param name="data">Les données</param>
        /// <returns>Une liste de vues dynamiques.</returns>
        public static List<DynamicEntity> ConvertToListOfEntities(Stream data)
        {
            // The cast relies on the ConvertToListOfEntities delegate returning exactly a
            // List<DynamicEntity>.
            return (List<DynamicEntity>)ConvertToDynamicEntity(data, DynamicViewTypeDescription.ConvertToListOfEntities);
        }

        /// <summary>
        /// Transforme un DataContainer en une vue dynamique.
        /// </summary>
        /// <param name="data">Les données</param>
        /// <returns>Une vue dynamique.</returns>
        public static DynamicEntity ConvertToEntity(Stream data)
        {
            // The cast relies on the ConvertToEntity delegate returning a DynamicEntity.
            return (DynamicEntity)ConvertToDynamicEntity(data, DynamicViewTypeDescription.ConvertToEntity);
        }



        #endregion

        private delegate object ConvertToDynamicEntityDelegate(IDataReader dataReader, DynamicViewTypeDescription dynamicViewTypeDescription);
        
        // Ne pas utiliser Func<,,>; le compilo remplace les Func par du code interne a sa bonne sauce
        private static object ConvertToDynamicEntity(Stream data, ConvertToDynamicEntityDelegate methodToConvert)
        {
            // The stream is always disposed here, so callers must not use it after the call.
            using (data)
            {
                using (DataContainerReader reader = new DataContainerReader(data, true))
                {
                    // The "as" cast yields null if the descriptions are not a
                    // ColumnDescriptionCollection, and that null is passed on to the type lookup.
                    ColumnDescriptionCollection columnDescription = reader.ColumnDescriptions as ColumnDescriptionCollection;
                    // Type descriptions are fetched or created from the column layout, so streams
                    // with the same columns can share a single description.
                    DynamicViewTypeDescription typeDescription = DynamicViewTypeDescription.GetOrCreateTypeDescription(columnDescription);


                    // The conversion runs while the reader is still open, so the delegate must
                    // read everything before it returns.
                    return methodToConvert(reader, typeDescription);
                }
            }
        }
    }
}

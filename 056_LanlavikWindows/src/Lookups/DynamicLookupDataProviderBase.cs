/*
 * Serves lookup lists identified by a list id. A subclass supplies the raw data stream and the
 * display text, and this base reads the stream into DynamicEntity lists. For each list id it
 * caches the entities, the column description and an empty entity. KeyToEntity loads through
 * LoadEntities when the cache for that id is missing or empty, so the first key lookup triggers
 * the read. A null list id is stored under the empty string in every cache. CreateParams builds
 * the parameter entity from CreateParamsStream, which by default holds one dummy row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Lookups
{
    public abstract class DynamicLookupDataProviderBase : BusinessDataProviderBase
    {
        /// <summary>
        /// Context-scoped and application-scoped descriptions. DynamicLookupHelper returns them as
        /// they are when no provider type is given, or indexes them with the provider type's full
        /// name.
        /// </summary>
        public static RefObjectDescriptionEx<DynamicLookupDataProviderBase> ContextDescription = new RefObjectDescriptionEx<DynamicLookupDataProviderBase>(ObjectScope.Context);

        public static RefObjectDescriptionEx<DynamicLookupDataProviderBase> ApplicationDescription = new RefObjectDescriptionEx<DynamicLookupDataProviderBase>(ObjectScope.Application);

        /// <summary>
        /// The three caches share list-id keys. Only Entities is replaced on every load; the other
        /// two keep the value from the first load of each list.
        /// </summary>
        private Dictionary<string, List<DynamicEntity>> _entities;
        private Dictionary<string, DynamicEntity> _emptyEntities;
        private Dictionary<string, ColumnDescriptionCollection> _inputDescriptions;

        protected Dictionary<string, List<DynamicEntity>> Entities
        {
            get
            {
                if (_entities == null)
                    _entities = new Dictionary<string, List<DynamicEntity>>();
                return _entities;
            }
        }

        internal Dictionary<string, DynamicEntity> EmptyEntities
        {
            get
            {
                if (_emptyEntities == null)
                    _emptyEntities = new Dictionary<string, DynamicEntity>();
                return _emptyEntities;
            }
        }

        internal Dictionary<string, ColumnDescriptionCollection> InputDescriptions
        {
            get
            {
                if (_inputDescriptions == null)
                    _inputDescriptions = new Dictionary<string, ColumnDescriptionCollection>();
                return _inputDescriptions;
            }
        }

        public abstract Stream LoadStream(string listId, DynamicEntity param);
        public abstract string ViewToText(string listId, DynamicView view, DynamicEntity param);

        public virtual void OnInitialize(string listId, DynamicEntity param)
        {
        }

        public virtual DynamicEntity KeyToEntity(string listId, Guid key, DynamicEntity param)
        {
            if (listId == null)
            {
                listId = "";
            }

            // Reloads when the list was never loaded, still holds the null placeholder, or came
            // back empty, so an empty list is read again on every lookup.
            if (!Entities.ContainsKey(listId) || Entities[listId] == null || Entities[listId].Count == 0)
            {
                LoadEntities(listId, param);
            }

            // Linear scan over the cached list. A key that is absent yields null, not an
            // exception.
            foreach (DynamicEntity entity in Entities[listId])
            {
                if (entity.Values["Id"].Equals(key))
                {
                    // On n'utilise pas une clé métier mais technique. Dans les entités, la clé s'appelle elle toujours "Id"
                    return entity;
                }
            }

            return null;
        }

        public virtual Guid EntityToKey(string listId, DynamicEntity entity, DynamicEntity param)
        {
            if (entity == null)
                throw new System.ArgumentNullException("entity");

            // Unboxing cast: it throws InvalidCastException if the Id value is not a Guid.
            return (Guid)entity.Values["Id"];
        }

        public virtual IEnumerable<DynamicEntity> LoadEntities(string listId, DynamicEntity param)
        {
            // The stream is requested with the list id as passed, before null is turned into the
            // empty string, so subclasses may receive null.
            Stream _stream = LoadStream(listId, param);
            if (listId == null)
            {
                listId = "";
            }

            if (!Entities.ContainsKey(listId))
            {
                // Placeholder so the key exists; the read below replaces it.
                Entities.Add(listId, null);
            }

            // The stream is disposed once reading ends, so LoadStream must return a fresh stream
            // on each call.
            using (_stream)
            {
                using (DataContainerReader reader = new DataContainerReader(_stream, true))
                {
                    ColumnDescriptionCollection inputDescription = (reader.ColumnDescriptions as ColumnDescriptionCollection);
                    // The first description seen for a list wins. Later loads convert entities
                    // with their own description but leave this cache and the empty entity
                    // unchanged.
                    if (!InputDescriptions.ContainsKey(listId))
                    {
                        InputDescriptions.Add(listId, inputDescription);
                    }

                    if (!EmptyEntities.ContainsKey(listId))
                    {
                        EmptyEntities.Add(listId, DynamicViewTypeDescription.GetOrCreateTypeDescription(InputDescriptions[listId]).CreateEntity());
                    }

                    var outputEntityDescription = DynamicViewTypeDescription.GetOrCreateTypeDescription(inputDescription);
                    Entities[listId] = DynamicViewTypeDescription.ConvertToListOfEntities(reader, outputEntityDescription);
                }
            }

            return Entities[listId];
        }

        public virtual Stream CreateParamsStream(string listId)
        {
            // Default parameters are one row with a single integer column Dummy set to 0. The
            // stream is rewound so the reader starts at that row.
            var columns = new ColumnDescriptionCollection("LookupParamsEmpty");
            columns.Add(new ColumnDescription("Dummy", ColumnType.Integer));

            var stream = new MemoryStream();
            var container = new DataContainer(stream, columns);
            container.Append();
            container[0] = 0;
            container.Post();

            if (stream.CanSeek)
                stream.Seek(0, System.IO.SeekOrigin.Begin);

            return stream;
        }

        public object CreateParams(string listId)
        {
            var _stream = CreateParamsStream(listId);
            // If a subclass returns null from CreateParamsStream, the parameters are null.
            // Otherwise the stream is read into an entity and then disposed.
            if (_stream != null)
            {
                using (_stream)
                {
                    using (DataContainerReader reader = new DataContainerReader(_stream, true))
                    {
                        var outputEntityDescription = DynamicViewTypeDescription.GetOrCreateTypeDescription(reader.ColumnDescriptions);
                        return DynamicViewTypeDescription.ConvertToEntity(reader, outputEntityDescription);
                    }
                }
            }
            return null;
        }

    }
}

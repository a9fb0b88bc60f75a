/*
 * Lets an item module hold a DynamicEntity whose shape comes from a stream. ConvertToEntity reads
 * the stream's column descriptions and wraps them as a reference column under the current-item
 * property name. It then builds or fetches a matching type description and converts the data into
 * an entity. LoadData makes that entity current, and the stored type description then serves
 * CreateChildEntity and IDynamicViewInternal.
 */
using System;
using System.IO;

using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.MetaData;
using Lanlavik.Data.Backup;

namespace Lanlavik.Windows.Data
{
    public  abstract class UIDynamicItemModule : UIItemModule<DynamicEntity, DynamicView, UIDynamicItemModuleManager>, IDynamicViewInternal
    {
        /// <summary>
        /// This is set only by ConvertToEntity and stays null until a stream has been loaded, so
        /// CreateChildEntity needs a prior load.
        /// </summary>
        private DynamicViewTypeDescription _typeDescription;
        //Ctor
        public UIDynamicItemModule()
            : base()
        { }
        public UIDynamicItemModule(params UIModuleOption[] moduleOptions)
            : base(moduleOptions)
        { }

        internal DynamicViewTypeDescription TypeDescription
        {
            get
            {
                return _typeDescription;
            }
        }
        DynamicViewTypeDescription IDynamicViewInternal.TypeDescription
        {
            get
            {
                return TypeDescription; 
            }
        }

        public DynamicEntity CreateChildEntity(string childPropertyName)
        {
            return TypeDescription.CreateChildEntity(childPropertyName);
        }

        internal override EditableAdapterFactory CreateAdapterFactory()
        {
            return new DynamicViewFactory();
        }
        public Stream CreateStream(Lanlavik.Data.DynamicEntity entity)
        {
            return DynamicViewTypeDescription.CreateStream(entity); 
        }
        /// <summary>
        /// Permet de charger les données depuis un Stream
        /// </summary>
        /// <param name="data"></param>
        public void LoadData(Stream data)
        {
            // Conversion runs first and assigns the type description; only then does the entity
            // become current.
            DynamicEntity  entity = ConvertToEntity(data);
            CurrentEntity = entity; 
        }

        internal  DynamicEntity ConvertToEntity(Stream data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            DynamicEntity entity; 
            // The using block disposes the caller's stream once reading ends.
            using (data)
            {
                using (DataContainerReader reader = new DataContainerReader(data, true))
                {
                    ColumnDescriptionCollection columnDescriptions = reader.ColumnDescriptions as ColumnDescriptionCollection;
                    // The collection is named after the concrete module type, and its single
                    // reference column nests the stream's columns under CurrentItemProperty.Name.
                    ColumnDescriptionCollection userDescriptions = new ColumnDescriptionCollection(GetType().Name);
                    userDescriptions.Add(
                        new ReferenceColumnDescription(
                            CurrentItemProperty.Name, columnDescriptions
                            ));
                    ColumnDescriptionCollection newColumnDescription = userDescriptions;
                    _typeDescription = DynamicViewTypeDescription.GetOrCreateTypeDescription(newColumnDescription); 
                    // The entity is converted with the child description for the current-item
                    // property, not with the top-level one.
                    entity = DynamicViewTypeDescription.ConvertToEntity(reader,
                        TypeDescription.ChildsTypeDescription[CurrentItemProperty.Name]);
                    }
                 }
            return entity;
        }
    }
}

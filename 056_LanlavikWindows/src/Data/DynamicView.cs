/*
 * Presents a DynamicEntity through the EntityViewBase machinery, taking its property set from
 * per-entity metadata rather than from fixed CLR properties. Each time the current item changes,
 * SetCurrent may let the parent view's type description fill an empty child entity. It then swaps
 * MetaData for the repository's entry for that entity. TypeDescription, the property-kind lookups
 * and the build-view cache all read through DynamicMetaData, so they rely on MetaData being a
 * DynamicViewMetaData. GetValue and SetValue resolve a name to an InputPropertyDescriptor bound to
 * this view and read or write through it.
 */
using System;
using System.ComponentModel;

using Lanlavik.Data;
using Lanlavik.Windows.Data.MetaData;
using Lanlavik.Data.MetaData;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data.Backup;
using System.Reflection;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// The attribute makes TypeDescriptor ask DynamicViewTypeDescriptionProvider for this class's
    /// description, so property discovery through TypeDescriptor goes through that provider rather
    /// than plain reflection.
    /// </summary>
    [System.ComponentModel.TypeDescriptionProvider(typeof(Lanlavik.Windows.Data.PropertyDescription.DynamicViewTypeDescriptionProvider))] 
    public class DynamicView : EntityViewBase<DynamicEntity>, IDynamicViewInternal
    {
        #region Static Public Members
        /// <summary>
        /// These fields are static and readonly, so one instance of each property object is shared
        /// by every DynamicView.
        /// </summary>
        public static readonly DynamicEntityInstanceProperty  InstancesProperty = new DynamicEntityInstanceProperty ();
        public static readonly DynamicEntityInstanceValuesProperty ValuesProperty = new DynamicEntityInstanceValuesProperty(); 
        public static readonly DynamicViewInstanceCalculatedValuesProperty CalculatedValuesProperty = new DynamicViewInstanceCalculatedValuesProperty(); 
        public static readonly DynamicEntityInstanceReferencesProperty ReferencesProperty = new DynamicEntityInstanceReferencesProperty(); 
        public static readonly DynamicEntityInstanceListsProperty ListsProperty = new DynamicEntityInstanceListsProperty(); 
        public static readonly DynamicEntityInstanceListsPrimitiveProperty ListsPrimitiveProperty=new DynamicEntityInstanceListsPrimitiveProperty();
        #endregion Static Public Members

        #region Internal Member
        /// <summary>
        /// This is null whenever MetaData is not a DynamicViewMetaData, because of the as cast.
        /// </summary>
        internal DynamicViewMetaData DynamicMetaData
        {
            get { return MetaData as DynamicViewMetaData; }
        }

        internal DynamicViewTypeDescription TypeDescription
        {
            get
            {
                // This yields null rather than throwing when no dynamic metadata is attached yet.
                return this.DynamicMetaData == null ? null : this.DynamicMetaData.TypeDescription; 
            }
           
        }
        /// <summary>
        /// The explicit implementation lets code that holds only an IDynamicViewInternal reach the
        /// type description, as SetCurrent does when it casts a child view's ParentView.
        /// </summary>
        DynamicViewTypeDescription IDynamicViewInternal.TypeDescription
        {
            get
            {
                return this.TypeDescription; 
            }
        }
        #endregion internal Member

        #region Dynamic Public Member
        [Lanlavik.Data.MetaData.NotifyPropertyChangedOptionsAttribute(false)]
        public string BusinessName
        {
            get
            {
                // This returns an empty string, not null, when no type description is attached.
                if (TypeDescription == null)
                    return string.Empty;

                return TypeDescription.BusinessName; 
            }
        }
        #endregion Dynamic Public Member

        internal override sealed ProgressiveMemento CreateProgressiveMementoInternal(ProgressiveMemento childMemento)
        {
            // The memento captures the current Entity together with this view and chains the child
            // memento passed in.
            return new DynamicEntityProgressiveMemento(Entity, this, childMemento);
        }

          #region Protected members

        #region SetCurrent
        internal override void SetCurrent(object newCurrent)
        {
            // The base call runs first; a value that is not a DynamicEntity, null included, leaves
            // MetaData unchanged.
            base.SetCurrent(newCurrent);
            DynamicEntity newEntity = newCurrent as DynamicEntity;
            if (newEntity != null)
            {
                
                // An entity counts as uninitialized only when it has no BusinessName and no
                // values. Only then, and only inside a parent view, does the parent's type
                // description fill it for OwnerPropertyName. The parent must implement
                // IDynamicViewInternal, or the cast throws.
                if (ParentView != null && newEntity.BusinessName == null && newEntity.Values.Count == 0)
                {
                    (((IDynamicViewInternal)ParentView).TypeDescription).InitializeChildEntity(OwnerPropertyName, newEntity);
                }
                // The metadata follows the new entity, and the current MetaData is handed to the
                // repository along with it.
                MetaData = (EditableAdapterMetaData) DynamicViewMetaDataRepository.GetFor(newEntity, MetaData);
               
            }
        }
        #endregion SetCurrent

        #region GetEntityValue /SetEntityValue
        internal override object GetEntityValue(object entity, PropertyInfo propertyInfo)
        {
            // This is plain reflection with a null index, so only non-indexed properties are
            // handled.
            return propertyInfo.GetValue(entity, null);  
        }

        internal override void SetEntityValue(object entity, PropertyInfo propertyInfo, object value)
        {
            propertyInfo.SetValue(entity, value, null);
        } 
        #endregion GetEntityValue /SetEntityValue

        #region TryIsBuildViewInCache/ExtendedIsBuildViewInCache

        /// <summary>
        /// Try to get a value indicating that the value of the specified propertyInfoWrapper will be a view
        /// </summary>
        /// <param name="propertyInfo">propertyInfoWrapper for the value</param>
        /// <param name="isBuildView">if true indicate that the value of the specified propertyInfoWrapper will be a view (see <see cref="Lanlavik.Windows.Data.EntityViewBase{T}"/>)</param>
        /// <returns>true if the result is found</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected sealed override bool TryIsBuildViewInCache(PropertyInfo propertyInfo, out bool isBuildView)
        {
            // Both cache methods go to DynamicMetaData, so the cache lives in the metadata object
            // rather than in this view, and a null DynamicMetaData makes the call throw.
            return DynamicMetaData.TryIsBuildViewInCache(propertyInfo, out isBuildView);
        }

        /// <summary>
        /// Extend the cache management of IsBuildView
        /// </summary>
        /// <param name="propertyInfo">propertyInfoWrapper for the value</param>
        /// <param name="isBuildView">if true indicate that the value of the specified propertyInfoWrapper will be a view (see <see cref="Lanlavik.Windows.Data.EntityViewBase{T}"/>)</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected sealed override void ExtendedIsBuildViewInCache(PropertyInfo propertyInfo, bool isBuildView)
        {
            DynamicMetaData.ExtendedIsBuildViewInCache(propertyInfo, isBuildView);
        } 
        #endregion TryIsBuildViewInCache/ExtendedIsBuildViewInCache
        
        #endregion Protected members


        #region Overrides

        public override string ToString()
        {
            // For example, a base text of X with owner Address gives "X : Owner : Address".
            return base.ToString() + " : Owner : " + base.OwnerPropertyName;
        }

        #endregion

        public TType GetValue<TType>(string propertyName)
        {
            InputPropertyDescriptor inputProperty;
            // An unknown name returns default(TType) instead of throwing.
            if (!InputPropertyDescriptor.TryGetPropertyDescriptor(this, propertyName, out inputProperty))
                return default(TType);
            object val = ((IInputPropertyDescriptorValueInternal)inputProperty).GetValue(this);
            // A null value, or one of another type, also gives default(TType). A boxed long read
            // as int, for instance, returns 0, because the is test does not convert.
            if (val is TType)
                return (TType)val;
            return default(TType);
        }

        public void SetValue(string propertyName, object value)
        {
            InputPropertyDescriptor inputProperty;
            // Unlike GetValue, an unknown name throws NotSupportedException.
            if (!InputPropertyDescriptor.TryGetPropertyDescriptor(this, propertyName, out inputProperty))
                throw new NotSupportedException();
            ((IInputPropertyDescriptorValueInternal)inputProperty).SetValue(this, value);
        }

        public DynamicEntity CreateChildEntity(string childPropertyName)
        {
            // This requires a type description; with none, TypeDescription is null and the call
            // throws.
            return TypeDescription.CreateChildEntity(childPropertyName);            
        }


        public DynamicEntityValueProperty GetDynamicEntityValueProperty(string propertyName)
        {
            // These four lookups delegate to DynamicMetaData by name and share its behaviour for
            // unknown names.
            return DynamicMetaData.GetDynamicEntityValueProperty(propertyName);            
        }
        public DynamicEntityReferenceProperty GetDynamicEntityReferenceProperty(string propertyName)
        {
            return DynamicMetaData.GetDynamicEntityReferenceProperty(propertyName);            
        }
        public DynamicEntityListProperty GetDynamicEntityListProperty(string propertyName)
        {
            return DynamicMetaData.GetDynamicEntityListProperty(propertyName);            
        }
        public DynamicEntityListPrimitiveProperty<TPrimitive> GetDynamicEntityListPrimitiveProperty<TPrimitive>(string propertyName)
        {
            return DynamicMetaData.GetDynamicEntityListPrimitiveProperty<TPrimitive>(propertyName);            
        }
    }
}

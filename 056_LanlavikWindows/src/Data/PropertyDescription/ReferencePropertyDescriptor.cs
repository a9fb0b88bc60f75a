using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Defines a property that hold a Child Entity (Reference VIEW). <see cref="CreateViewFromEntity" />
    /// </summary>
    /// <typeparam name="TEntity">The entity type.</typeparam>
    /// <typeparam name="TEntityView">The view type.</typeparam>
    /// <typeparam name="TPropertyValue">The property type.</typeparam>
    /// <typeparam name="TPropertyValueView">The child context type.</typeparam>
    public abstract class ReferencePropertyDescriptor<TEntity, TEntityView, TPropertyValue, TPropertyValueView> : ReadOnlyPropertyDescriptor<TEntity, TEntityView, TPropertyValueView>, IPropertyDescriptorTypeProvider
        where TEntity : class
        where TEntityView : Internal.ViewBase<TEntity>
        where TPropertyValue : class
        where TPropertyValueView : Internal.IViewBase<TPropertyValue>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReferencePropertyDescriptor{TEntity" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public ReferencePropertyDescriptor(string name)
            : base(name)
        { }

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="hostView">The host view.</param>
        /// <param name="entity">The entity.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void CreateViewFromEntity(TEntityView hostView, TPropertyValue entity)
        {
            // hostView is dereferenced just below, so it is checked first.
            if (hostView == null)
            {
                throw new ArgumentNullException("hostView");
            }

            // Get the business entity
            TEntity ownerEntity = hostView.Entity;
            // The business property is found by the descriptor name through reflection; if the
            // entity has no property of that name, propertyInfo is null and the CanWrite check
            // throws NullReferenceException.
            PropertyInfo propertyInfo = ownerEntity.GetType().GetProperty(Name);
            if (!propertyInfo.CanWrite)
            {
                throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture,
                    "You need a setter on the property '{0}' business.", Name));
            }

            // BeginEdit can raise a warning exception; in that case the assignment is abandoned
            // and the view is not put into edit.
            try
            {
                //  L'appel de cette action est fait sans definir un état edition (voir getter dans collection view notifier)
                //	Dans le cas ou il y a un message de Warning (suite a appel ou setter)
                //  on ne doit pas passer en Edition
                hostView.BeginEdit();
            }
            catch (IWWarningException)
            {
                return;
            }

            // The old child view is only looked up when the reference is being cleared; for a
            // non-null entity it stays default and is neither cancelled nor detached.
            TPropertyValueView oldValue = default(TPropertyValueView);
            if (entity == null)
            {
                // We must cancel old before change entity
                oldValue = GetValue(hostView); // Get or create
            }

            // Pending edits on the old child view are cancelled before the business reference
            // changes underneath it.
            if (oldValue != null)
            {
                oldValue.CancelEdit();
            }

            // Set business entity
            propertyInfo.SetValue(ownerEntity, entity, null);

            // Destroy context if needed
            if (entity == null)
            {
                if (oldValue != null)
                {
                    // Detach tthe old one
                    ((IOwnedBindableObjectBaseInternal)oldValue).ResetOwner();
                }
            }

            // Notifies bindings after the entity was changed and any old child view was detached.
            RaiseProperty(hostView);
        }

        /// <summary>
        /// Exposes the child view type, so callers can build the view for this reference.
        /// </summary>
        System.Type IPropertyDescriptorTypeProvider.GetViewType()
        {
            return typeof(TPropertyValueView);
        }


    }
}

/*
 * Carries the entity view to property-descriptor event handlers and routes every business-result
 * context call to that view. Subclasses can intercept pending results by overriding
 * CheckBusinessResultsPending. As an entity source, it reports no entity and never acts as the
 * root node.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Describe the event args for an updatable property.
    /// </summary>
    /// <typeparam name="TEntity">Type of entity.</typeparam>
    /// <typeparam name="TEntityView">Type of entity view.</typeparam>
    public class InputPropertyDescriptorEventArgs<TEntity, TEntityView> : WeakEventArgs, IBusinessResultContextProxy, IBusinessResultContext, IBusinessResultEntitySource
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
    {
        private readonly TEntityView _entityView;

        /// <summary>
        /// Initializes a new instance of the <see cref="InputPropertyDescriptorEventArgs{TEntity, TEntityView}" /> class.
        /// </summary>
        /// <param name="entityView">The entity view.</param>
        public InputPropertyDescriptorEventArgs(TEntityView entityView)
            : base()
        {
            _entityView = entityView;
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The entity view.</value>
        public TEntityView EntityView
        {
            get { return _entityView; }
        }

        /// <summary>
        /// The view itself serves as the business-result context, so session begin, end and state
        /// all come from it.
        /// </summary>
        private IBusinessResultContext BusinessResultContext
        {
            get { return EntityView; }
        }

        IBusinessResultContext IBusinessResultContextProxy.Context
        {
            get { return BusinessResultContext; }
        }

        void IBusinessResultContext.BeginBusinessResultSession()
        {
            BusinessResultContext.BeginBusinessResultSession();
        }

        void IBusinessResultContext.EndBusinessResultSession()
        {
            BusinessResultContext.EndBusinessResultSession();
        }

        bool IBusinessResultContext.IsBusinessResultSession
        {
            get { return BusinessResultContext.IsBusinessResultSession; }
        }

        /// <summary>
        /// Virtual so that derived args can handle pending results in their own way.
        /// UpdatablePropertyChangingEventArgs overrides it to merge the results into its own
        /// BusinessResult instead of passing them to the view.
        /// </summary>
        protected virtual bool CheckBusinessResultsPending(BusinessResult businessResult)
        {
            return BusinessResultContext.CheckBusinessResultsPending(businessResult);
        }

        bool IBusinessResultContext.CheckBusinessResultsPending(BusinessResult businessResult)
        {
            return CheckBusinessResultsPending(businessResult);
        }

        /// <summary>
        /// Always returns null and reports that it is not a root node, so results from these args
        /// carry no entity.
        /// </summary>
        object IBusinessResultEntitySource.GetEntity()
        {
            return null;
        }

        bool IBusinessResultEntitySource.IsRootNode
        {
            get { return false; }
        }
    }
}

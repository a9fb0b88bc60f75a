/*
 * Describes a view property whose value is a UI context kept in an object obtained from the view's
 * object provider. GetValue and SetValue both resolve the provider from the view itself or from
 * the entity view's Module. They then read or write the Context of the instance created for a
 * description shared per generic type. Each context read or written is registered with
 * UIContextManager together with the view and this property, and the default comes from the
 * manager's default context.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data.PropertyDescription;
using System;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    public class UIContextValueProperty<TEntity, TEntityView, TPropertyValue> : UpdatablePropertyDescriptor<TEntity, TEntityView, TPropertyValue>, IUIContextValuePropertyDescriptor, IViewValueProperty<TPropertyValue>,IPropertyDefaultValueProvider<TPropertyValue>
        where TEntity : class
        where TEntityView : Windows.Data.Internal.ViewBase<TEntity>
        where TPropertyValue : UIContextBase<TPropertyValue>, new()
    {
        public UIContextValueProperty( string name ) : base( name )
        {
        }

        #region IViewValueProperty Membres
            /// <summary>
            /// Looked up from UIContextManager on each read and not cached here.
            /// </summary>
            public TPropertyValue DefaultValue
            {
                get { return UIContextManager.Instance.GetDefaultContext<TPropertyValue>(); }
            }

            internal bool DefaultValueIsImmutableForOneView
            {
                get { return false; }
            }

            bool IPropertyDefaultValueProvider<TPropertyValue>.DefaultValueIsImmutableForOneView
            {
                get { return DefaultValueIsImmutableForOneView; }
            }

            TPropertyValue IViewValueProperty<TPropertyValue>.DefaultValue
            {
                get { return DefaultValue; }
            }

            TPropertyValue IPropertyDefaultValueProvider<TPropertyValue>.GetDefaultValue( object view )
            {
                return GetDefaultValue( (TEntityView)view );
            }

            ViewPropertyOptions IViewValueProperty.ViewPropertyOptions
            {
                get { return ViewPropertyOptions.None; }
            }

            /// <summary>
            /// Ignores the view, so every view gets the same DefaultValue lookup.
            /// </summary>
            protected TPropertyValue GetDefaultValue( TEntityView view )
            {
                return DefaultValue;
            }

            bool IViewValueProperty<TPropertyValue>.NeedRaisePropertyChanged
            {
                get { return NeedRaisePropertyChanged; }
                set { NeedRaisePropertyChanged = value; }
            }

            /// <summary>
            /// Defaults to true and can be read and written through IViewValueProperty.
            /// </summary>
            bool _needRaisePropertyChanged = true;
            internal bool NeedRaisePropertyChanged
            {
                get { return _needRaisePropertyChanged; }
                set { _needRaisePropertyChanged = value; }
            }


        #endregion

        /// <summary>
        /// Static, so one description is resolved and shared per closed generic type, that is, per
        /// combination of TEntity, TEntityView and TPropertyValue.
        /// </summary>
        private static UIContextDescription<TPropertyValue> _contextualDescription;

        /// <summary>
        /// Resolved on first use from the private-scope description of
        /// UIContextPresenter&lt;TPropertyValue&gt;. If the as-cast yields null, resolution is
        /// tried again on the next access.
        /// </summary>
        private static UIContextDescription<TPropertyValue> ContextualDescription
        {
            get
            {
                if( _contextualDescription == null )
                    _contextualDescription = ObjectDescriptionHelper.GetDescription<UIContextPresenter<TPropertyValue>>( ObjectScope.Private ) as UIContextDescription<TPropertyValue>;
                return _contextualDescription;
            }
        }

        /// <summary>
        /// Uses the view itself as provider first, then the Module of an IEntityViewBase. Throws
        /// ArgumentException when neither yields a provider, so callers never get null back.
        /// </summary>
        private IObjectProvider GetProviderFromView( TEntityView view )
        {
            IObjectProvider provider = view as IObjectProvider;
            if( provider == null )
            {
                var entityView = view as IEntityViewBase;
                if( entityView != null )
                    provider = entityView.Module;
                if( provider == null )
                    throw new ArgumentException( "Argument 'view' should be IObjectProvider or IEntityViewBase !" );
            }
            return provider;
        }

        /// <summary>
        /// Reading the value also registers the context with this view and property, so every
        /// GetValue registers it again.
        /// </summary>
        protected override TPropertyValue GetValue( TEntityView view )
        {
            TPropertyValue context = null;
                IObjectProvider provider = GetProviderFromView( view );
                if( provider != null )
                {
                    context = provider.InstanceFor( ContextualDescription ).Context;
                    UIContextManager.Instance.Register( context, view, this );
                }
            return context;
        }

        /// <summary>
        /// The result of Clone is what gets registered and stored, not value itself; value must be
        /// non-null because Clone is called on it.
        /// </summary>
        protected override void SetValue( TEntityView view, TPropertyValue value )
        {
            //le contexte ne peut être utilisée par deux vues simultanément
            TPropertyValue context = value.Clone();
            UIContextManager.Instance.Register( context, view, this );

                IObjectProvider provider = GetProviderFromView( view );
                if( provider != null )
                {
                    provider.InstanceFor( ContextualDescription ).Context = context;
                }
        }

        /// <summary>
        /// Untyped entry point: both values are cast to TPropertyValue, so arguments of another
        /// type throw InvalidCastException, and the call is then delegated to the typed OnChanging.
        /// </summary>
        PropertyChangingResult IUIContextValuePropertyDescriptor.OnChanging( object view, object currentValue, object proposedValue )
        {
            return OnChanging( view, (TPropertyValue)currentValue, (TPropertyValue)proposedValue );
        }
    }
}

using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description d'un fournisseur de données métier : sa portée dans les contextes d'objets. Le fournisseur créé a
    /// pour contexte parent celui qui le demande, où il trouve les objets de portée contexte.
    /// </summary>
    public class BusinessDataProviderDescription<TDataProvider> : ObjectDescriptionBase<TDataProvider>
        where TDataProvider : BusinessDataProviderBase, new()
    {
        public BusinessDataProviderDescription()
            : this(ObjectScope.Context)
        {
        }

        public BusinessDataProviderDescription(ObjectScope scope)
            : base(scope)
        {
        }

        protected override TDataProvider CreateInstance()
        {
            return new TDataProvider();
        }

        protected override TDataProvider CreateInstance(IObjectProvider objectProvider)
        {
            TDataProvider dataProvider = CreateInstance();
            ObjectContext parentContext = objectProvider as ObjectContext;
            if (parentContext == null && objectProvider is IObjectProviderOwner)
            {
                parentContext = ((IObjectProviderOwner)objectProvider).Context;
            }
            if (parentContext != null)
            {
                dataProvider.Context.SetParentContext(parentContext);
            }
            return dataProvider;
        }
    }
}

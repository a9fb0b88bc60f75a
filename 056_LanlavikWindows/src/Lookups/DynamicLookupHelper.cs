using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Lookups
{
    public static class DynamicLookupHelper
    {
        /// <summary>
        /// Fournit le composant de connexion au service à utiliser pour récupérer les données de l'entité métier.
        /// </summary>
        /// <typeparam name="TDynamicDataProvider">Type du composant service désiré.</typeparam>
        /// <param name="scope">Empalcement d'enregistrement du composant. (Par défaut: au niveau de l'application)</param>
        /// <returns>Le composant sous la forme de sa description.</returns>
        public static RefObjectDescription<DynamicLookupDataProviderBase> GetDataProviderDescription<TDynamicDataProvider>(ObjectScope scope = ObjectScope.Application) where TDynamicDataProvider : DynamicLookupDataProviderBase
        {
            return GetDataProviderDescription(typeof(TDynamicDataProvider), scope);
        }

        /// <summary>
        /// With a null type the shared description for the scope is returned. Otherwise the lookup
        /// is keyed by the type's FullName, and any scope other than Context falls back to
        /// Application.
        /// </summary>
        internal static RefObjectDescription<DynamicLookupDataProviderBase> GetDataProviderDescription(Type dataProviderType, ObjectScope scope)
        {
            if (dataProviderType == null)
            {
                switch (scope)
                {
                    case ObjectScope.Context:
                        return DynamicLookupDataProviderBase.ContextDescription;
                    case ObjectScope.Application:
                        return DynamicLookupDataProviderBase.ApplicationDescription;
                    default:
                        return DynamicLookupDataProviderBase.ApplicationDescription;
                }
            }
            switch (scope)
            {
                case ObjectScope.Context:
                    return DynamicLookupDataProviderBase.ContextDescription[dataProviderType.FullName];
                case ObjectScope.Application:
                    return DynamicLookupDataProviderBase.ApplicationDescription[dataProviderType.FullName];
            }
            return DynamicLookupDataProviderBase.ApplicationDescription[dataProviderType.FullName];
        }
    }
}

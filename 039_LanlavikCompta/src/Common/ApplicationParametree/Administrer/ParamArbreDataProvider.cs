/*
 * Provides simplified parameter trees through the versioned-element base provider. The two public
 * methods pass straight to the base list and element lookups. The two overrides tell the base how
 * to fetch a list for a version key and which key identifies a tree.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Lanlavik.ComponentModel; 
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;
#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
    #region ParamArbreDataProvider

    public class ParamArbreDataProvider : ElementVersionneDataProvider<ParamArbreSimplifie, Guid>
    {
        public static readonly BusinessDataProviderDescription<ParamArbreDataProvider> DataProviderDescription = new BusinessDataProviderDescription<ParamArbreDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);

        public BusinessResult<List<ParamArbreSimplifie>> ObtenirListeArbre(Guid? versionId)
        {
            return ObtenirListeElement(versionId);
        }
        public BusinessResult<ParamArbreSimplifie> ObtenirArbre(Guid paramArbreId, Guid? versionId)
        {
            return ObtenirElement(paramArbreId, versionId);
        }

        /// <summary>
        /// The fetch uses the default UI context's authorized perimeters and active perimeter, and
        /// passes the nullable version id through unchanged.
        /// </summary>
        protected override BusinessResult<List<ParamArbreSimplifie>> ObtentionListeElementPourCleDictionnaire(Guid? key)
        {
            return ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeParamArbreSimplifiePourListePerimId(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, key);
        }

        /// <summary>
        /// ArbreId is the key the base uses to find one tree within a fetched list.
        /// </summary>
        protected override Guid EntityToKey(ParamArbreSimplifie entity)
        {
            return entity.ArbreId;
        }
    }
	#endregion
}

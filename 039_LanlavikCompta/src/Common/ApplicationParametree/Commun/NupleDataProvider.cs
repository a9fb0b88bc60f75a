using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Le fournisseur de données des objets de type <see cref="Nuple"/>, mis en cache par version.
    /// </summary>
    public class NupleDataProvider : ElementVersionneDataProvider<Nuple, Guid>
    {
        #region Static

        /// <summary>
        /// Description du fournisseur pour l'enregistrement dans le catalogue des fournisseurs de données.
        /// </summary>
        public static readonly BusinessDataProviderDescription<NupleDataProvider> DataProviderDescription =
            new BusinessDataProviderDescription<NupleDataProvider>(ObjectScope.Application);

        #endregion

        #region Public

        /// <summary>
        /// Obtient la liste des n-uples de la version (null : les définitions les plus récentes).
        /// </summary>
        public BusinessResult<List<Nuple>> ObtenirListeNuple(Guid? versionId = null)
        {
            return ObtenirListeElement(versionId);
        }

        /// <summary>
        /// Obtient le n-uple pour un Id donné dans la version (null : la définition la plus récente) ; un Id inconnu donne une valeur nulle.
        /// </summary>
        public BusinessResult<Nuple> ObtenirNuple(Guid nupleId, Guid? versionId = null)
        {
            return ObtenirElement(nupleId, versionId);
        }

        #endregion

        #region Protected

        /// <summary>
        /// Charge depuis le serveur la liste de la version pour les périmètres autorisés du contexte d'administration.
        /// </summary>
        protected override BusinessResult<List<Nuple>> ObtentionListeElementPourCleDictionnaire(Guid? key)
        {
            return ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeNuple(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, key);
        }

        /// <summary>
        /// L'Id sert de clé.
        /// </summary>
        protected override Guid EntityToKey(Nuple entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");

            return entity.Id;
        }

        #endregion
    }
}

/*
 * Serves business-class entities (ClasseMetier), optionally for a given version id, through the
 * versioned-element base provider. The two public getters forward to the base class's list and
 * single-element lookups. The base class in turn relies on the two overrides: one fetches the list
 * for a dictionary key from the data-parameter service, scoped to the UI context's authorised and
 * active perimeters, and the other takes the Guid key from an entity.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ClasseMetierDataProvider : ElementVersionneDataProvider<ClasseMetier, Guid>
    {
        public static readonly BusinessDataProviderDescription<ClasseMetierDataProvider> DataProviderDescription = new BusinessDataProviderDescription<ClasseMetierDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);

        #region Methodes

        public BusinessResult<List<ClasseMetier>> ObtenirListeClasseMetier(Guid? versionId)
        {
            return ObtenirListeElement(versionId);
        }

        public BusinessResult<ClasseMetier> ObtenirClasseMetier(Guid classeMetierId, Guid? versionId)
        {
            return ObtenirElement(classeMetierId, versionId);
        }

        #endregion Methodes

        #region Méthodes à implémenter

        /// <summary>
        /// Obtenir la liste des éléments pour une clé donnée
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override BusinessResult<List<ClasseMetier>> ObtentionListeElementPourCleDictionnaire(Guid? key)
        {
            // The key is passed on unchanged as the service's last argument, including when it is
            // null.
            return ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeClasseMetier(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, key);
        }

        protected override Guid EntityToKey(ClasseMetier entity)
        {
            // A null entity raises ArgumentNullException naming the parameter, instead of a
            // NullReferenceException on Id.
            if (entity == null)
                throw new System.ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");

            return entity.Id;
        }
        #endregion
    }
}

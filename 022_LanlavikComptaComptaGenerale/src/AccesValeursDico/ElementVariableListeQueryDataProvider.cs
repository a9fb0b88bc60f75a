using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Fournisseur de données métier pour l'entité métier ElementVariableListeQueryDataProvider.
    /// </summary>
    public class ElementVariableListeQueryDataProvider : QueryBusinessDataProviderBase<ElementVariableListeQueryDataProvider, string, ElementListeVariable, ElementListeVariableFiltre>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur statique.
        /// </summary>
        static ElementVariableListeQueryDataProvider()
        {
            //Initialisation du cache
            Description.QueryCacheDescription = new QueryCacheDescription<string, ElementListeVariable, ElementListeVariableFiltre>(ObjectScope.Private);

            //On dit comment le cache doit réconcilier les valeurs entre elle.
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        /// <summary>
        /// Indique si deux requêtes portent sur la même variable.
        /// </summary>
        /// <param name="publicQuery">Requête demandée.</param>
        /// <param name="cachedQuery">Requête en cache.</param>
        /// <returns>Vrai si les codes de variable sont égaux.</returns>
        private static bool QueryCacheDescription_AreEqualsEvent(ElementListeVariableFiltre publicQuery, ElementListeVariableFiltre cachedQuery)
        {
            return (publicQuery.CodeVariable == cachedQuery.CodeVariable);
        }

        #endregion

        #region Effective query behavior

        /// <summary>
        /// Méthode réelle de chargement de la requete.
        /// </summary>
        /// <param name="query">Query pour la requete effective.</param>
        /// <returns>Collection d'entités métiers issue de la requete.</returns>
        protected override BusinessResult<IEnumerable<ElementListeVariable>> LoadEntities(ElementListeVariableFiltre query)
        {
            BusinessResult<List<ElementListeVariable>> resutList = new BusinessResult<List<ElementListeVariable>>();

            BusinessResult<IEnumerable<ElementListeVariable>> result = new BusinessResult<IEnumerable<ElementListeVariable>>();

            // In FAH mode every query returns an empty list without calling the service.
            if (!ApplicationHelper.EstModeFAH)
            {
                resutList = ServiceProviderHelper<IValDicoService>.Instance.ChargerListeElementsListeVariable(query.CodeVariable);
                result.Merge(resutList);
                // A null list from the service is treated like a failure and leaves Value null.
                if (resutList.IsSuccess && resutList.Value != null)
                    result.Value = resutList.Value.ToList();
            }
            else
            {
                result.Value = new List<ElementListeVariable>();
            }
            return result;
        }

        #endregion
    }
}

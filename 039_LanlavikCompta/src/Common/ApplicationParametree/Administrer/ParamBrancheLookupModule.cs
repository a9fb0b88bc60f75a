using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de liste de sélection de PARAM BRANCHE
    /// </summary>
    public class ParamBrancheLookupModule : UICustomLookupModule<ParamBrancheLookupModule, ParamBranche, Guid, ParamLookupParamBranche>
    {
        #region Méthodes Protected

        /// <summary>
        /// Récupération d'une Branche à partir de l'id passé en paramétre
        /// </summary>
        /// <param name="key">Id de l'entity à charger</param>
        /// <returns></returns>
        protected override ParamBranche KeyToEntity(Guid key)
        {
            BusinessResult<ParamBranche> result = this.InstanceFor<ParamBrancheDataProvider>(ParamBrancheDataProvider.DataProviderDescription).ObtenirParamBranche(Params.Entity.ArbreId, key, Params.Entity.VersionId);

            CheckBusinessResult(result);

            return result.Value;
        }

        /// <summary>
        /// Récupération de la collection de toutes les branches
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<ParamBranche> LoadEntities()
        {
            // Deleted standard branches are left out, but dependent branches whose standard branch
            // was deleted are kept.
            ParametreObtenirParamBranche param = new ParametreObtenirParamBranche()
            {
                ArbreId = Params.Entity.ArbreId,
                ListePerimetreId = Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                VersionId = Params.Entity.VersionId,
                PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                ObtenirBrancheSupprimeeSTD = false,
                ObtenirBrancheDOMSurBrancheSTDSupprimee = true
            };

            // Held in a variable so the same service is released in the finally block.
            var service = ServiceProviderHelper<IArbreAdministrationStreamingService>.Instance;
            // The service is released even when deserialisation or the result check throws.
            try
            {
                // On appelle le service de streaming pour la récupération du paramBranche.
                using (StreamResponse streamResponse = ServiceProviderHelper<IArbreAdministrationStreamingService>.Instance.ObtenirListeParamBranche(param))
                {
                    //On déserialice le résultat.
                    BusinessResult<List<ParamBranche>> result = SerialisationHelperBrameRio.DeserialiserEnBinaire<BusinessResult<List<ParamBranche>>>(streamResponse.Stream);
                    // Checked inside the using block, so the stream is disposed on every path.
                    CheckBusinessResult(result);
                    // On retourne les informations demandées.
                    return result.Value;
                }
            }
            finally
            {
                // Runs after the stream is disposed, and also when the call fails.
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
        }

        /// <summary>
        /// Retourne l'Id d'une entity
        /// </summary>
        /// <param name="entity">Entité à convertir en Id</param>
        /// <returns>Id de l'entité</returns>
        protected override Guid EntityToKey(ParamBranche entity)
        {
            // A null entity has no key, so it is rejected instead of returning Guid.Empty.
            if (entity == null)
            {
                throw new ArgumentNullException("entity", "Le paramètre, entity, ne doit pas être null.");
            }
            return entity.Id;
        }

        /// <summary>
        /// Converti la branche ciblée en un texte à afficher dans la zone de texte de recherche.
        /// </summary>
        /// <param name="view">Branche ciblée</param>
        /// <returns></returns>
        protected override string ViewToText(EntityViewBase<ParamBranche> view)
        {
            // A null view or entity displays as empty text rather than throwing.
            if (view != null && view.Entity != null)
            {
                return view.Entity.Nom;
            }
            return string.Empty;
        }
        #endregion Méthodes Protected
    }
}

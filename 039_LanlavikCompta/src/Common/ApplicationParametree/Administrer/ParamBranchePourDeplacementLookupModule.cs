using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de liste de sélection de PARAM BRANCHE
    /// </summary>
    public class ParamBranchePourDeplacementLookupModule : UICustomLookupModule<ParamBranchePourDeplacementLookupModule, ParamBranche, Guid, ParamLookupParamBranchePourDeplacement>
    {
        #region Méthodes Protected

        /// <summary>
        /// Récupération d'une Branche à partir de l'id passé en paramétre
        /// </summary>
        /// <param name="key">Id de l'entity à charger</param>
        /// <returns></returns>
        protected override ParamBranche KeyToEntity(Guid key)
        {
            // Searches only the supplied list; an unknown key returns null.
            return Params.Entity.ListeParamBrancheAAfficher.FirstOrDefault(b => GuidHelper.IsEqual(b.Id, key));
        }
        /// <summary>
        /// Récupération de la collection de toutes les branches
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<ParamBranche> LoadEntities()
        {
            // No service call: the lookup shows exactly the list given by the caller.
            return Params.Entity.ListeParamBrancheAAfficher;
        }

        /// <summary>
        /// Retourne l'Id d'une entity
        /// </summary>
        /// <param name="entity">Entité à convertir en Id</param>
        /// <returns>Id de l'entité</returns>
        protected override Guid EntityToKey(ParamBranche entity)
        {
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
            if (view != null && view.Entity != null)
            {
                return view.Entity.Nom;
            }
            return string.Empty;
        }
        #endregion Méthodes Protected
    }
}

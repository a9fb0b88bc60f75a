using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Lookup over scopes with their chart of accounts, taken only from the list passed as a
    /// parameter.
    /// </summary>
    public class PerimetreEtPlanComptableLookupModule : UICustomLookupModule<PerimetreEtPlanComptableLookupModule, UIPerimetreEtPlanComptable, Guid, ParamLookupListe<UIPerimetreEtPlanComptable>>
    {
        /// <summary>
        /// Cette méthode renvoie le UIPerimetreEtPlanComptable correspondant à la clé.
        /// </summary>
        /// <param name="key">valeur de la propriété <see cref="EntityViewBase{UIPerimetreEtPlanComptable}.KeyValue"/> recherchée.</param>
        /// <returns>Retourne la UIPerimetreEtPlanComptable associé à la clé.</returns>
        protected override UIPerimetreEtPlanComptable KeyToEntity(Guid key)
        {
            // A null list gives null, the same as an unknown key.
            return Params.Entity.ListeDonnee?.FirstOrDefault(p => p.Id.IsEqual(key));
        }
        protected override IEnumerable<UIPerimetreEtPlanComptable> LoadEntities()
        {
            return Params.Entity.ListeDonnee;
        }
        /// <summary>
        /// Retourne l'id a partir de l'entité.
        /// </summary>
        /// <param name="entity">UIPerimetreEtPlanComptable dont on souhaite récupérer l'id.</param>
        /// <returns>Retourne l'id de l'entité.</returns>
        protected override Guid EntityToKey(UIPerimetreEtPlanComptable entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity), "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }
            return entity.Id;
        }

        /// <summary>
        /// Retourne le libelle de l'entitview anciennement appellé ToString.
        /// </summary>
        /// <param name="view">l'entité dont on veut le libelle.</param>
        /// <returns>Retourne le libelle sous forme de string.</returns>
        protected override string ViewToText(EntityViewBase<UIPerimetreEtPlanComptable> view)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view), "la view ne doit pas être null");
            }
            // Only the view is checked here; a null Entity is passed on to the rules method
            // unchecked.
            return UIPerimetreEtPlanComptableRules.ObtenirChainePerimetreEtPlanComptable(view.Entity);
        }
    }
}

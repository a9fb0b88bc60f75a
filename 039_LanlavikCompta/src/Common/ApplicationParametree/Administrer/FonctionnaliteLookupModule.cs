using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de liste de sélection de FONCTIONNALITE ciblée sur les codes
    /// </summary>
    public class FonctionnaliteLookupModule : UICustomLookupModule<FonctionnaliteLookupModule, Fonctionnalite, EntityKey, FonctionnaliteQueryFilter>
    {
        #region Méthodes et propriétés Protected

        /// <summary>
        /// Fournisseur de données des fonctionnalités
        /// </summary>
        protected FonctionnaliteDataProvider FonctionnaliteDataProvider
        {
            // Resolved through InstanceFor on every read, so each access asks for the provider
            // again.
            get { return this.InstanceFor<FonctionnaliteDataProvider>(Administrer.FonctionnaliteDataProvider.DataProviderDescription); }
        }

        /// <summary>
        /// Récupération d'une Fonctionnalité à partir de l'id passé en paramétre
        /// </summary>
        /// <param name="key">Id de l'entity à charger</param>
        /// <returns>Fonctionnalité correspondant à l'id</returns>
        protected override Fonctionnalite KeyToEntity(EntityKey key)
        {
            BusinessResult<Fonctionnalite> result = this.FonctionnaliteDataProvider.ObtenirFonctionnalite(key);

            // Checks the result before Value is read, so a failed business call is not taken as an
            // entity.
            CheckBusinessResult(result);

            return result.Value;
        }

        /// <summary>
        /// Récupération des entités pour la lookup de fonctionnalité 
        /// </summary>
        /// <returns>Une collection de fonctionnalité</returns>
        protected override IEnumerable<Fonctionnalite> LoadEntities()
        {
            BusinessResult<IEnumerable<Fonctionnalite>> result = this.InstanceFor<FonctionnaliteDataProvider>(Administrer.FonctionnaliteDataProvider.DataProviderDescription).ObtenirListeFonctionnalite();

            // The code filter applies only when the result passed its check and a code is set. An
            // empty code returns the whole list.
            if (CheckBusinessResult(result) && !string.IsNullOrEmpty(Params.Entity.FonctionnaliteCode))
            {
                // Case-insensitive equality with the current UI culture, so only exact codes
                // match; "abc" matches "ABC" but not "abcd".
                return result.Value.Where(f => string.Compare(f.Code, Params.Entity.FonctionnaliteCode, true, CultureInfo.CurrentUICulture) == 0);
            }

            // Also reached when the check failed, and then returns whatever Value holds.
            return result.Value;
        }

        /// <summary>
        /// Retourne le libellé à affiché pour la fonctionnalité
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        protected override string ViewToText(EntityViewBase<Fonctionnalite> view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view", "L'entité passée en paramétre de la méthode ViewToText ne doit pas être null");
            }

            // Assumes view.Entity is not null; only a null view is guarded.
            return view.Entity.Libelle;
        }

        /// <summary>
        /// Supprime les filtres pour la fonctionnalité
        /// </summary>
        public override void ClearFilters()
        {
            // An empty code turns the code filter off in LoadEntities.
            Params.Entity.FonctionnaliteCode = string.Empty;
        }

        #endregion Méthodes et propriétés Protected
    }
}

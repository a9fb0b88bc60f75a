using System;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Lookup des périmètres des dernières modifications.
    /// </summary>
    public class PerimetreDerniereModificationLookupModule : UICustomLookupModule<PerimetreDerniereModificationLookupModule, DerniereModification, Guid, ParamLookupListe<DerniereModification>>
    {
        /// <summary>
        /// récupérer la dernière modification associée à l'id
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override DerniereModification KeyToEntity(Guid key)
        {
            // Searches only the list passed as a parameter, so a key outside it gives null. Throws
            // if ListeDonnee is null, unlike the other list lookups, which use ?.
            return Params.Entity.ListeDonnee.FirstOrDefault(d => d.Id.IsEqual(key));
        }
        protected override System.Collections.Generic.IEnumerable<DerniereModification> LoadEntities()
        {
            return this.Params.Entity.ListeDonnee;
        }
        /// <summary>
        /// Retourne chaîne de caractère du périmétre consultable (Code + Nom + EP).
        /// </summary>
        /// <param name="view">la dernière modification</param>
        /// <returns>Retourne chaîne de caractère du périmétre consultable (Code + Nom + EP).</returns>
        protected override string ViewToText(EntityViewBase<DerniereModification> view)
        {
            VuePerimetre vuePerimetre = null;

            if (view is not null)
            {
                // A scope lookup is made each time an entry's text is built, so a long list makes
                // one call per row.
                var rPerim = UIVuePerimetreRules.ObtenirPerimetre(view.Entity.PerimetreId, _objectProvider);
                if (CheckBusinessResult(rPerim))
                {
                    vuePerimetre = rPerim.Value;
                } 
            }

            // Called even when the scope was not found. vuePerimetre is then null, and the result
            // depends on how ObtenirPerimetreEnChaine handles null.
            return VuePerimetresRules.ObtenirPerimetreEnChaine(ApplicationParametreeUIContext.DefaultContext.PerimetreActif, vuePerimetre, false);
        }
        /// <summary>
        /// A single context shared by all instances of this lookup and used for every scope lookup.
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext(null);
    }
}

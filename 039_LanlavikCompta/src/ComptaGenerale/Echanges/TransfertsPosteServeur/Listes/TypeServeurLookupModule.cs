/*
 * Narrows the base TypeServeur enum values with two independent flags from
 * TypeServeurLookupParams.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class TypeServeurLookupModule : EnumLookupModule<TypeServeurLookupModule, TypeServeur?, TypeServeurLookupParams>
    {
        protected override IEnumerable<TypeServeur?> LoadValues()
        {
            IEnumerable<TypeServeur?> liste_TypeServeur = base.LoadValues();

            // Missing Params or Entity leaves the base values untouched.
            if (this.Params != null && this.Params.Entity != null)
            {
                if (this.Params.Entity.MasquerServeurAvecRattach)
                {
                    liste_TypeServeur = liste_TypeServeur.Where(m => m != TypeServeur.AvecRattachementDynamique);
                }

                // The filters stack: with both flags set, AvecRattachementDynamique and
                // ServeurSite are both removed; each Where runs only when the result is
                // enumerated.
                if (this.Params.Entity.MasquerServeurSite)
                {
                    liste_TypeServeur = liste_TypeServeur.Where(m => m != TypeServeur.ServeurSite);
                }
            }

            return liste_TypeServeur;
        }
    }
}

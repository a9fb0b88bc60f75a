/*
 * Narrows the base enum values for post types according to TypePosteLookupParams.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class TypePosteLookupModule : EnumLookupModule<TypePosteLookupModule, TypePoste?, TypePosteLookupParams>
    {
        protected override IEnumerable<TypePoste?> LoadValues()
        {
            IEnumerable<TypePoste?> liste_TypePoste = base.LoadValues();

            // Without Params or Entity, or with MasquerServeurCentral false, the base values pass
            // through unchanged; otherwise ServeurCentral is filtered out lazily when the sequence
            // is enumerated.
            if (this.Params != null && this.Params.Entity != null && this.Params.Entity.MasquerServeurCentral)
            {
                liste_TypePoste = liste_TypePoste.Where(t => t != TypePoste.ServeurCentral);
            }

            return liste_TypePoste;
        }
    }
}

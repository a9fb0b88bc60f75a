/*
 * Supplies the lookup's values from the TypeCompte enumeration, leaving out the one value given by
 * TypeCompteACacher on Params.Entity.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Windows.Lookups;

    public class TypeCompteFiltreLookupModule : EnumLookupModule<TypeCompteFiltreLookupModule, TypeCompte, TypeCompteFiltreLookupParams>
    {
        protected override IEnumerable<TypeCompte> LoadValues()
        {
            // Enum.GetValues returns the values in ascending order of their underlying numbers, so
            // the lookup keeps that order.
            foreach (TypeCompte typeCompte in Enum.GetValues(typeof(TypeCompte)))
            {
                // When Params, its Entity or TypeCompteACacher is missing, every type is yielded, so
                // the lookup shows the full list.
                if (this.Params == null || this.Params.Entity == null || !this.Params.Entity.TypeCompteACacher.HasValue)
                {
                    yield return typeCompte;
                }
                else
                {
                    {
                        // Only the single hidden value is skipped: with three types and one
                        // hidden, two are yielded.
                        if (typeCompte != this.Params.Entity.TypeCompteACacher.Value)
                        {
                            yield return typeCompte;
                        }
                    }
                }
            }
            yield break;
        }
    }

}

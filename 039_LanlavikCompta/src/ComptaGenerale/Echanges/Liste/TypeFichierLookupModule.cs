/*
 * Enum lookup that offers only FluxComptabilise and FluxPriseCompte, listed in the order
 * Enum.GetValues returns them.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Liste
{
    public class TypeFichierLookupModule : EnumLookupModule<TypeFichierLookupModule, TypeFluxFichier>
    {
        protected override IEnumerable<TypeFluxFichier> LoadValues()
        {
            var valeurs = new List<TypeFluxFichier>();
            
            foreach (TypeFluxFichier enumerationValue in Enum.GetValues(typeof(TypeFluxFichier)))
            {
                // Every other TypeFluxFichier value is skipped, so values added to the enum stay
                // hidden unless named here.
                if (enumerationValue != TypeFluxFichier.FluxComptabilise && enumerationValue != TypeFluxFichier.FluxPriseCompte)
                    continue;
                valeurs.Add(enumerationValue);
            }
            return valeurs;
        }
    }
}

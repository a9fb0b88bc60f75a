/*
 * Enum lookup over TypeEtat whose values are either the list supplied in TypeEtatLookupParams or,
 * when none is given, every value the enum defines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.CFGIP.General;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Listes
{
    public class TypeEtatLookupModule : EnumLookupModule<TypeEtatLookupModule, TypeEtat, TypeEtatLookupParams>
    {
        protected override IEnumerable<TypeEtat> LoadValues()
        {
            List<TypeEtat> result;
            // A non-null but empty list is returned as is and leaves the lookup with no values.
            if (this.Params.Entity.ListeTypeEtat != null)
            {
                result = this.Params.Entity.ListeTypeEtat;
            }
            else
            {
                result = Enum.GetValues(typeof (TypeEtat)).Cast<TypeEtat>().ToList();
            }
            return result;
        }
    }

    public class TypeEtatLookupParams
    {
        public List<TypeEtat> ListeTypeEtat { get; set; }
    }
}

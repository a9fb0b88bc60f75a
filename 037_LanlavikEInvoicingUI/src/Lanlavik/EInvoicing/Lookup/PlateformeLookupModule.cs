/*
 * Supplies the platform values for a lookup, taken from the base enumeration loader and filtered
 * by the lookup parameters when they are given.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Entities.Plateforme;

namespace Lanlavik.EInvoicing.Lookup
{
    /// <summary>
    /// Module de sélection des plateformes
    /// </summary>
    public class PlateformeLookupModule : EnumLookupModule<PlateformeLookupModule, Plateforme, PlateformeParams>
    {
        /// <summary>charge valeurs</summary>
        protected override IEnumerable<Plateforme> LoadValues()
        {
            if (Params != null)
            {
                // When AfficherAutre is true every value is kept; otherwise only Plateforme.Autre
                // is dropped, and the result is materialized once with ToList.
                return base.LoadValues().Where(value => Params.Entity.AfficherAutre || value != Plateforme.Autre).ToList();
            }

            // With no parameters, the full list is returned, Autre included.
            return base.LoadValues();
        }
    }
}

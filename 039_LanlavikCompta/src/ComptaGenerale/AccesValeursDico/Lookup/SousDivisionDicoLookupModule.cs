/*
 * Supplies dictionary subdivisions to a UI lookup by delegating every operation to the cached
 * subdivision data provider. The displayed text is the entity code. A single key is resolved
 * through the provider's KeyToEntity, and the list comes from DonnerSousDivisionFiltree, filtered
 * by the lookup's Params.Entity. When loading fails, the business result goes to
 * CheckBusinessResult and null is returned in place of a list.
 */
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;


namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Lookup
{
    /// <summary>
    /// class for lookup of a SousDivisionDico for user interface
    /// </summary>
    public class SousDivisionDicoLookupModule
        : UICustomLookupModule<SousDivisionDicoLookupModule, SousDivisionDico, EntityKey, SousDivisionDicoFiltre>
    {

        protected override string ViewToText(EntityViewBase<SousDivisionDico> view)
        {
            return view.Entity.Code;
        }

        /// <summary>
        /// Load subdivision with a key
        /// </summary>
        /// <returns>Returns SousDivisionDico</returns>
        protected override SousDivisionDico KeyToEntity(EntityKey key)
        {
            // The provider's result Value is returned as is, with no success check here.
            return this.InstanceFor<SousDivisionDicoDataProvider>(FullCachedBusinessDataProviderBase<SousDivisionDicoDataProvider, EntityKey, SousDivisionDico>.Description).KeyToEntity(key).Value;

        }

        /// <summary>
        /// Load the subdivision list
        /// </summary>
        /// <returns>returns subdivision list</returns>
        protected override IEnumerable<SousDivisionDico> LoadEntities()
        {
            BusinessResult<IEnumerable<SousDivisionDico>> resultat = this.InstanceFor<SousDivisionDicoDataProvider>(FullCachedBusinessDataProviderBase<SousDivisionDicoDataProvider, EntityKey, SousDivisionDico>.Description).DonnerSousDivisionFiltree(this.Params.Entity);
            if (resultat.IsSuccess)
            {
                return resultat.Value;
            }
            else
            {
                // The failed result is handed to CheckBusinessResult before the null return, so
                // the caller gets no list at all.
                this.CheckBusinessResult(resultat);
                return null;
            }
        }

    }
}

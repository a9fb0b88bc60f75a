/*
 * Loads the address book through whichever ICarnetAdressesDataProvider its description is mapped
 * to, by default the CFGIP provider. ChargerDonnees first asks how many service calls the criteria
 * need. It then either chains block reads, passing each returned next id to the following call, or
 * makes one full read.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    public static class CFGIPCarnetAdressesHelper
    {
        /// <summary>
        /// This is the description that providers are registered against;
        /// RegisterCarnetAdressesDataProvider maps it to another description through TranslateFor.
        /// </summary>
        public static readonly RefObjectDescription<ICarnetAdressesDataProvider> CarnetAdressesDataProviderDescriptionInternal;

        static CFGIPCarnetAdressesHelper()
        {
            CarnetAdressesDataProviderDescriptionInternal = new RefObjectDescription<ICarnetAdressesDataProvider>();
            // Because this runs in the static constructor, the default is registered before any
            // ChargerDonnees call resolves the description.
            RegisterCarnetAdressesDataProvider(CFGIPCarnetAdressesDataProvider.Description);
        }

        public static void RegisterCarnetAdressesDataProvider(IObjectDescription description)
        {
            CarnetAdressesDataProviderDescriptionInternal.TranslateFor(description);
        }

        public static BusinessResult<List<TiersCarnetAdresses>> ChargerDonnees(CriteresListeCarnetAdresses criteresListeCarnetAdresses, IObjectProvider context)
        {
            var returnValue = new BusinessResult<List<TiersCarnetAdresses>>();
            var idSuivant = System.Guid.Empty;
            var dernierIdTraite = System.Guid.Empty;

            Wait.ShowWaitStatus();

            var apiResult = context.InstanceFor<ICarnetAdressesDataProvider>(CarnetAdressesDataProviderDescriptionInternal).LireNombresAppelsServices(criteresListeCarnetAdresses);
            returnValue.Merge(apiResult);
            // A count above 1 uses block reads; a count of 0 or 1, or a failed count, falls back
            // to one full read.
            if (returnValue.IsSuccess && apiResult.Value > 1)
            {
                returnValue.Value = new List<TiersCarnetAdresses>();
                var nombreTotalAppels = apiResult.Value;
                // The index only counts the calls, so exactly the counted number are made. For
                // example, a count of 3 makes three calls: the first from Guid.Empty, the next two
                // from the idSuivant returned by the previous call.
                for (var i = nombreTotalAppels; i >= 1; i--)
                {
                    var result = context.InstanceFor<ICarnetAdressesDataProvider>(CarnetAdressesDataProviderDescriptionInternal).LireListeCarnetAdressesParBloc(criteresListeCarnetAdresses, dernierIdTraite, out idSuivant);
                    dernierIdTraite = idSuivant;
                    returnValue.Merge(result);
                    // Blocks are appended only while the merged result is still a success.
                    if (returnValue.IsSuccess && result.Value != null)
                    {
                        returnValue.Value.AddRange(result.Value);
                    }
                }
            }
            else
            {
                var result = context.InstanceFor<ICarnetAdressesDataProvider>(CarnetAdressesDataProviderDescriptionInternal).LireListeCarnetAdresses(criteresListeCarnetAdresses);
                returnValue.Merge(result);
                // A failed or empty read gives an empty list rather than null.
                if (returnValue.IsSuccess && result.Value != null && result.Value.Count > 0)
                {
                    returnValue.Value = result.Value;
                }
                else
                {
                    returnValue.Value = new List<TiersCarnetAdresses>();
                }
            }

            return returnValue;
        }
    }
}

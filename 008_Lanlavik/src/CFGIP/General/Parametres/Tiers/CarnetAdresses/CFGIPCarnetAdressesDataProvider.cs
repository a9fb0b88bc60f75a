/*
 * Supplies the address-book data provider. Display strings come from application resources, and
 * the list reads pass the criteria straight to the address-book service and return its result
 * unchanged. CFGIPCarnetAdressesHelper registers this provider and chooses between the full read
 * and the block-by-block read.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    public class CFGIPCarnetAdressesDataProvider : BusinessDataProviderBase, ICarnetAdressesDataProvider
    {
        public static readonly BusinessDataProviderDescription<CFGIPCarnetAdressesDataProvider> Description = new BusinessDataProviderDescription<CFGIPCarnetAdressesDataProvider>();

        public string ChaineVoirClient()
        {
            return ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.CarnetAdresses.CFGIPCarnetAdressesDataProvider.VoirClient");
        }

        public string ChaineVoirColla()
        {
            return ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.CarnetAdresses.CFGIPCarnetAdressesDataProvider.VoirCollaborateur");
        }

        public string ChaineVoirTiers()
        {
            return ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.CarnetAdresses.CFGIPCarnetAdressesDataProvider.VoirTiers");
        }

        /// <summary>
        /// Returns RightType.None without checking any right.
        /// </summary>
        public RightType VoirCheckBoxPourVoirColla()
        {
            return RightType.None;
        }

        /// <summary>
        /// Makes a single service call for the whole list matching the criteria.
        /// </summary>
        public BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses)
        {
            var ctx = ServiceProviderHelper<ICarnetAdressesService>.Instance.LireListeCarnetAdresses(criteresListeCarnetAdresses);
            return ctx;
        }

        /// <summary>
        /// Reads one block starting from idAPartirDe. The service sets idSuivant, which the caller
        /// passes back as the start of the next block.
        /// </summary>
        public BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(CriteresListeCarnetAdresses criteresListeCarnetAdresses, System.Guid idAPartirDe, out System.Guid idSuivant)
        {
            var result = ServiceProviderHelper<ICarnetAdressesService>.Instance.LireListeCarnetAdressesParBloc(criteresListeCarnetAdresses, idAPartirDe, out idSuivant);
            return result;
        }

        /// <summary>
        /// Returns the number of block calls the criteria need; ChargerDonnees uses it to choose
        /// between the single read and the block reads.
        /// </summary>
        public BusinessResult<int> LireNombresAppelsServices(CriteresListeCarnetAdresses criteresListeCarnetAdresses)
        {
            var result = ServiceProviderHelper<ICarnetAdressesService>.Instance.LireNombresAppelsServices(criteresListeCarnetAdresses);
            return result;
        }
    }
}

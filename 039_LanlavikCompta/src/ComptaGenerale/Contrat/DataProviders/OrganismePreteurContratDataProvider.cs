/*
 * Supplies the list of lending bodies for the contract module by overriding the loading step of a
 * shared provider base, which takes this type itself as its generic argument.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>
    /// Fournisseur de données pour les principaux organismes prêteurs
    /// </summary>
    public class OrganismePreteurContratDataProvider : OrganismePreteurDataProviderCommon<OrganismePreteurContratDataProvider>
    {
        #region Implémentations d'évènement ou de méthode héritée de BusinessDataProviderCachedBase

        /// <inheritdoc />
        protected override IEnumerable<OrganismePreteurPourListe> LoadValues(out BusinessResult businessResult)
        {
            // Asks the lender service for the current dossier's list, limited to the Contrat
            // origin, and hands the service's BusinessResult straight back to the caller.
            return ServiceProviderHelper<IOrganismePreteurService>.Instance.ChargerListe(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, EnumOrganismePreteurOrigine.Contrat, out businessResult);
        }

        #endregion

    }
}

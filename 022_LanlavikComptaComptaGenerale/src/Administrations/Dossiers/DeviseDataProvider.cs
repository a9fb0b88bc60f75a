using System;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Fournisseur de données sur les devises.
    /// </summary>
    public class DeviseDataProvider : BusinessDataProviderBase, IFournisseurDonneesDevise
    {
        private static BusinessDataProviderDescription<DeviseDataProvider> _defaultDescription =
            new BusinessDataProviderDescription<DeviseDataProvider>(ObjectScope.Private);
        /// <summary>
        /// Description par défaut du fournisseur.
        /// </summary>
        public static BusinessDataProviderDescription<DeviseDataProvider> DefaultDescription
        {
            get { return _defaultDescription; }
        }

        /// <summary>
        /// Donne le taux de change applicable entre deux devises à une date.
        /// </summary>
        /// <param name="deviseDepart">Devise de départ.</param>
        /// <param name="deviseArrivee">Devise d'arrivée.</param>
        /// <param name="dateReference">Date de référence.</param>
        /// <param name="typeTaux">Type de taux.</param>
        /// <returns>Le taux de change.</returns>
        public Data.BusinessResult<TauxBancaireFiscal> DonnerTauxChangeApplicable(string deviseDepart, string deviseArrivee, DateTime dateReference, TypeTauxConversion typeTaux)
        {
            // The service receives the arrival currency first and the departure currency second,
            // the reverse of this method's parameter order.
            return ServiceProviderHelper<IDeviseService>.Instance.ChargerTauxChangeParDefaut(deviseArrivee, deviseDepart, dateReference, typeTaux);
        }

        /// <summary>
        /// Donne le code de la devise de base.
        /// </summary>
        /// <returns>Le code de la devise de base.</returns>
        public BusinessResult<string> DonnerDeviseBase()
        {
            BusinessResult<string> result = new BusinessResult<string>();
            // The default currency comes from the shared currency provider. Its Id is the code
            // returned.
            BusinessResult<Devise> deviseResult = InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseParDefaut();
            result.Merge(deviseResult);
            // On failure or when no default currency exists, Value stays null while the violations
            // are still merged.
            if (deviseResult.IsSuccess && deviseResult.Value!=null)
                result.Value = deviseResult.Value.Id;
            return result;
        }

        /// <summary>
        /// Donne une devise d'un dossier.
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="deviseId">Code de la devise.</param>
        /// <returns>La devise du dossier.</returns>
        public BusinessResult<DeviseEntreprise> DonnerDevise(Guid dossierId, string deviseId)
        {
            // The provider takes the currency code before the dossier id, the reverse of this
            // method's parameters.
            return InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseEntreprise(deviseId, dossierId);
        }
    }
}

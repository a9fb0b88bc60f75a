using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation
{
    /// <summary>
    /// Classe métier pour gérer la plateforme d'intermédiation
    /// </summary>
    public static class PlateformeIntermediationHelperClient
    {
        /// <summary>
        /// Mise à jour du secret du domaine sur la Plateforme Intermédiation. Si les préférences TransfertsPosteServeur sont manquantes, on ne met rien à jour
        /// </summary>
        /// <returns></returns>
        public static BusinessResult MAJSecretDomaine()
        {
            // Without an explicit provider, the central provider is looked up from the
            // ServeurDataProvider.
            return MAJSecretDomaine(null);
        }

        /// <summary>
        /// Mise à jour du secret du domaine sur la Plateforme Intermédiation. Si les préférences TransfertsPosteServeur sont manquantes, on ne met rien à jour
        /// </summary>
        /// <param name="serviceProviderCentral"> Service provider pour obtenir les services sur le serveur central </param>
        /// <returns></returns>
        public static BusinessResult MAJSecretDomaine(ServiceProvider serviceProviderCentral)
        {
            var result = new BusinessResult();

            // Preferences are loaded for this machine's name; if they are missing, the method
            // returns success without doing anything.
            var brPreferences = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
            result.Merge(brPreferences);
            if (!result.IsSuccess || brPreferences.Value == null)
            {
                return result;
            }

            // When the rules forbid the update, the method returns the result as it is, without
            // adding an error.
            if (!PlateformeIntermediationRules.PeutMAJSecretDomaine(brPreferences.Value))
                return result;

            var brService = ObtientServiceServeurCentral(serviceProviderCentral);
            result.Merge(brService);
            if (!result.IsSuccess || brService.Value == null)
            {
                return result;
            }

            // The external access value is fetched from the central server encrypted, and is
            // stored locally only if it is present.
            var brAccesExterne = brService.Value.ObtenirAccesExterneChiffre();
            result.Merge(brAccesExterne);
            if (result.IsSuccess && brAccesExterne.Value != null)
            {
                result.Merge(ServiceProviderHelper<IPlateformeIntermediationService>.Instance.EnregistrerClePI(brAccesExterne.Value));
            }

            return result;
        }

        /// <summary>
        /// Obtient le service du serveur central
        /// </summary>
        /// <param name="serviceProviderCentral"></param>
        /// <returns></returns>
        private static BusinessResult<IPlateformeIntermediationTransPSService> ObtientServiceServeurCentral(ServiceProvider serviceProviderCentral)
        {
            var result = new BusinessResult<IPlateformeIntermediationTransPSService>();
            // An explicit provider takes precedence; otherwise the central provider comes from the
            // ServeurDataProvider instance.
            var provider = serviceProviderCentral ?? new ObjectContext().InstanceFor<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ServeurDataProvider>(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ServeurDataProvider.Description).ServiceProviderCentral;

            if (provider != null)
            {
                try
                {
                    // Only these two exception types become business errors; any other exception
                    // propagates to the caller.
                    result.Value = provider.GetService<IPlateformeIntermediationTransPSService>();
                }
                catch (ContractNotExistException exception)
                {
                    result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, exception.Message);
                }
                catch (ExternalCommunicationException exception)
                {
                    result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, exception.Message);
                }
            }
            else
            {
                // When no central provider is available, the error is added with a resource key,
                // not with a message.
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Administrations.Licence.Messages.AccesServeurCentralErreur");
            }

            return result;
        }
    }
}

using Lanlavik.CFGIP.General.SMS.AllMySms;
using Lanlavik.CFGIP.General.SMS.Internal;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Sms.Provider
{
    /// <summary>
    /// Classe donnant accès au provider dépendant du fournisseur du service SMS
    /// </summary>
    public static class SmsProviderFactory
    {
        /// <summary>
        /// Kept apart from _smsProvider so that "no provider configured", a null provider, is
        /// cached too and the server is not queried again.
        /// </summary>
        private static bool _providerLoaded = false;
        private static ISmsSender _smsProvider;

        /// <summary>
        /// Obtenir le site web du fournisseur en cours
        /// </summary>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        internal static string GetSiteWeb(FournisseurSms fournisseur)
        {
            switch (fournisseur)
            { 
                case FournisseurSms.AllMySms:
                    return AllMySmsSender.SiteWeb;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Réinitialiser le provider
        /// </summary>
        public static void Reset()
        {
            // Forces the next GetSmsProvider read to query the server again.
            _providerLoaded = false;
            _smsProvider = null;
        }

        /// <summary>
        /// Obtenir le provider SMS
        /// </summary>
        public static ISmsSender GetSmsProvider
        { 
            get
            {
                if (!_providerLoaded)
                {
                    var brLireFournisseur = ServiceProviderHelper<IParametrageSmsService>.Instance.LireParametresSms();
                    // A failed read, no settings or an empty provider value all leave the provider
                    // null, and that is cached too.
                    if (brLireFournisseur.IsSuccess && brLireFournisseur.Value != null && !string.IsNullOrEmpty(brLireFournisseur.Value.ConceptValue))
                    {
                        var fournisseur = EnumHelper.GetValueOfEnum<FournisseurSms>(brLireFournisseur.Value.ConceptValue);

                        switch(fournisseur)
                        {
                            // Providers other than AllMySms leave the provider null.
                            case FournisseurSms.AllMySms:
                                {
                                    _smsProvider = new AllMySmsSender(brLireFournisseur.Value);
                                    break;
                                }
                        }
                    }
                    _providerLoaded = true;
                }
                return _smsProvider;
            }
        }

        /// <summary>
        /// Indique si l'envoi de SMS est honoré
        /// </summary>
        public static bool UseSms
        { 
            get
            {
                // Reading this may call the server on first use or after a Reset.
                return GetSmsProvider != null;
            }
        }
    }
}

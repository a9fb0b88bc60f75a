/*
 * Builds the click-to-call provider once from the stored CTI settings and keeps it until Reset is
 * called. UseCTI is true only when that lookup produced a provider.
 */
using System;

using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.CTI.Provider
{
    public static class CTIProviderFactory
    {
        #region variables

        static bool _providerLoaded;

        static CTIProviderBase _cTIProvider;

        #endregion

        #region Propriétés

        public static CTIProviderBase GetCTIProvider
        {
            get
            {
                if (!_providerLoaded)
                {
                    // GetCTIInfos.
                    var result = ServiceProviderHelper<ICTIService>.Instance.LireParametresCti();

                    if (result.IsSuccess && result.Value.Fournisseur == FournisseurCTI.Standard)
                    {
                        // Initialisation du fournisseur Standard.
                        _cTIProvider = new StandardCTIProvider { ProtocoleCTI = result.Value.Protocole };
                    }

                    // This flag is set even when the read failed or the supplier is not Standard,
                    // so a null provider is cached too. The service is not asked again until
                    // Reset.
                    _providerLoaded = true;
                }
                return _cTIProvider;
            }
        }

        public static Boolean UseCTI => GetCTIProvider != null;

        #endregion

        #region Méthodes

        public static void Reset()
        {
            _providerLoaded = false;
            _cTIProvider = null;
        }

        #endregion
    }
}

/*
 * Builds PDF signature providers, choosing pre-production or production data from the runtime
 * test-environment flag. Each provider wraps its data provider together with the requested
 * authentication mode. The standalone data-provider accessor applies the same choice, so both
 * paths agree on the environment.
 */
using Lanlavik.Data.PdfSignature;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.PdfSignature;

namespace Lanlavik.Progiciel.PdfSignature
{
    public sealed class JeSignExpertProviderFactory : PdfSignatureProviderFactory
    {
        public override IPdfSignatureProvider GetSignatureProvider()
        {
            // The base-class entry point takes no mode, so it uses AuthenticationMode.None.
            return GetSignatureProvider(AuthenticationMode.None);
        }

        public IPdfSignatureProvider GetSignatureProvider(AuthenticationMode authentificationMode)
        {
            if (RuntimeEnvironmentHelper.IsTestEnvironment)
            {
                return GetPreProductionSignatureProvider(authentificationMode);
            }

            return GetProductionSignatureProvider(authentificationMode);
        }

        internal static IPdfSignatureProvider GetProductionSignatureProvider(AuthenticationMode authentificationMode)
        {
            PdfSignatureDataProvider dataProvider = new PdfSignatureDataProvider();
            return new JeSignExpertProvider(dataProvider, authentificationMode);
        }

        internal static IPdfSignatureProvider GetPreProductionSignatureProvider(AuthenticationMode authentificationMode)
        {
            // The pre-production data provider is used through the PdfSignatureDataProvider type;
            // this is the only difference from the production path.
            PdfSignatureDataProvider dataProvider = new JeSignExpertDataProviderPreProd();
            return new JeSignExpertProvider(dataProvider, authentificationMode);
        }

        /// <summary>
        /// Returns only the data provider, without an authentication mode or a provider wrapping
        /// it.
        /// </summary>
        public static IPdfSignatureDataProvider GetSignatureDataProvider()
        {
            if (RuntimeEnvironmentHelper.IsTestEnvironment)
            {
                return new JeSignExpertDataProviderPreProd();
            }

            return new PdfSignatureDataProvider();
        }
    }
}

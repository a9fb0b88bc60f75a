using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
    /// <summary>
    /// Service de flux des licences instancié par les services externes : chaque opération est passée au service
    /// <see cref="ILicenceStreamingService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class LicenceStreamingService
    {
        /// <summary>
        /// Service de flux des licences du contexte courant.
        /// </summary>
        private static ILicenceStreamingService Service
        {
            get { return ServiceProviderHelper<ILicenceStreamingService>.Instance; }
        }

        /// <summary>
        /// Fichier .lic partiel contenant la licence secondaire du poste.
        /// </summary>
        public StreamResponse ObtientLicenceSecondaire()
        {
            return Service.ObtientLicenceSecondaire();
        }
    }
}

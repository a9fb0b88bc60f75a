using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
    /// <summary>
    /// Wire name is ILicenceStreamingService; every operation allows anonymous access, so none of
    /// them gets a caller identity.
    /// </summary>
    [ServiceContract(Name = "ILicenceStreamingService")]
    [StandardFaults]
    public interface ILicenceStreamingServiceDynamic_ForWCF
    {
        /// <summary>
        /// Permet de récupérer la licence complète pour la récupération dans le WebUsp
        /// </summary>
        /// <returns>StreamResponse</returns>
        [OperationContract]
        [Lanlavik.ServiceModel.AnonymousAccess]
        StreamResponse ObtientLicenceSecondaire();

        /// <summary>
        /// Permet d'enregistrer la licence complète pour la récupération dans le WebUsp
        /// </summary>
        /// <returns>ResponseBase</returns>
        [OperationContract]
        [Lanlavik.ServiceModel.AnonymousAccess]
        ResponseBase IntegrerLicenceSecondaire(IntegrationLicSecStreamParameters streamParameters);

        /// <summary>
        /// Anonymous like the others; the licence is updated using only what the parameters carry.
        /// </summary>
        [OperationContract]
        [Lanlavik.ServiceModel.AnonymousAccess]
        ResponseBase MettreAJourLicence(MettreAJourLicenceParameters parameters);

        /// <summary>
        /// Takes the same parameter type as MettreAJourLicence but returns the licence as a stream.
        /// </summary>
        [OperationContract]
        [Lanlavik.ServiceModel.AnonymousAccess]
        StreamResponse ObtenirLicenceSecondaire(MettreAJourLicenceParameters parameters);
    }
}

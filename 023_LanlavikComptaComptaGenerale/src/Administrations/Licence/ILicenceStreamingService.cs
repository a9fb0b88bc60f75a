using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
    /// <summary>
    /// The contract name "ILicenceService" differs from the interface name; clients bind on the
    /// contract name, so renaming either side independently breaks the binding. Every operation
    /// here allows anonymous access, so callers need not be authenticated.
    /// </summary>
    [ServiceContract(Name = "ILicenceService", Namespace = "http://Lanlavik.Compta.Administrations.Licence")]
    [StandardFaults]
    public interface ILicenceStreamingService:IServiceBase
    {
        /// <summary>
        /// Récupère un fichier .lic partiel contenant la licence secondaire pour le poste en question
        /// </summary>
        [OperationContract]
        [AnonymousAccess]
        StreamResponse ObtientLicenceSecondaire();

        /// <summary>
        /// Permet d'intégrer un fichier .lic partiel contenant la licence secondaire dans la licence du poste en question
        /// </summary>
        [OperationContract]
        [AnonymousAccess]
        ResponseBase IntegrerLicenceSecondaire(IntegrationLicSecStreamParameters streamParameters);

        /// <summary>
        /// Permet d'intégrer, à partir de la WebAccess, un fichier .lic partiel contenant la licence secondaire dans la licence du poste en question
        /// </summary>
        [OperationContract]
        [AnonymousAccess]
        ResponseBase MettreAJourLicence(MettreAJourLicenceParameters parameters);

        /// <summary>
        /// Permet de récupèrer le fichier .lic mise à jour, à partir de la WebAccess
        /// </summary>
        [OperationContract]
        [AnonymousAccess]
        StreamResponse ObtenirLicenceSecondaire(MettreAJourLicenceParameters parameters);
    }
}

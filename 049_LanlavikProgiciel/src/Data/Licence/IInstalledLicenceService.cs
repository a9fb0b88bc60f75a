using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence.ActivationProcess;
using Lanlavik.Progiciel.Data.Licence.InternalProtection;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Service des licences installées : lecture, mise à jour et installation des licences d'un domaine,
    /// licence interne des postes des employés et identifiant de la machine.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IInstalledLicenceService : IServiceBase
    {
        /// <summary>
        /// Lit la licence installée d'un client, d'un domaine et d'une application, et ouvre sa session.
        /// </summary>
        [OperationContract]
        GetLicenceResponse GetLicence(GetLicenceParameters parameters);

        /// <summary>
        /// Enregistre l'état (activation, verrouillage, conditions d'utilisation) d'une licence installée.
        /// </summary>
        [OperationContract]
        UpdateLicenceResponse UpdateLicence(UpdateLicenceParameters parameters);

        /// <summary>
        /// Installe une licence donnée par son flux.
        /// </summary>
        [OperationContract]
        InstallLicenceResponse InstallLicence(InstallLicenceParameters parameters);

        /// <summary>
        /// Ferme la session de licence ouverte par <see cref="GetLicence"/>.
        /// </summary>
        [OperationContract]
        void CloseSession(string clientId, int domainId, string applicationName, out BusinessResult br);

        /// <summary>
        /// Identifiant de la machine qui héberge les licences.
        /// </summary>
        [OperationContract]
        Guid GetMachineId(out BusinessResult br);

        /// <summary>
        /// Lit la licence interne enregistrée.
        /// </summary>
        [OperationContract]
        GetInternalLicenceResponse GetInternalLicence();

        /// <summary>
        /// Enregistre la licence interne donnée par son flux.
        /// </summary>
        [OperationContract]
        ResponseBase SetInternalLicence(StreamParameters parameters);
    }
}

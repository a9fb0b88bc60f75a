using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.CFGIP.Common.Executable
{
    /// <summary>
    /// Contrat du service ProgressionTraitementService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IProgressionTraitementService : IServiceBase
    {
        /// <summary>
        /// Appel du service distant : EnregistrerProgressionTraitement
        /// </summary>
        /// <param name="progressionTraitement">Donnee metier du type ProgressionTraitement</param>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult EnregistrerProgressionTraitement(global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement progressionTraitement);

        /// <summary>
        /// Appel du service distant : SupprimerProgressionTraitement
        /// </summary>
        /// <param name="progressionTraitementId">Donnee metier du type uniqueidentifier</param>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult SupprimerProgressionTraitement(System.Guid progressionTraitementId);

        /// <summary>
        /// Appel du service distant : LireProgressionTraitement
        /// </summary>
        /// <param name="progressionTraitementId">Donnee metier du type uniqueidentifier</param>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.Common.Executable.ProgressionTraitement> LireProgressionTraitement(System.Guid progressionTraitementId);
    }
}

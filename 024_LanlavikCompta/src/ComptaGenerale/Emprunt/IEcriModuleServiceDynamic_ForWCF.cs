/*
 * Declares the WCF contract IEcriModuleService, which reads and saves InfoEcritureModule records
 * keyed by dossier, exercice and accounting module. Results come back wrapped in BusinessResult or
 * BusinessResult<T> rather than through out parameters.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IEcriModuleService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface IEcriModuleServiceDynamic_ForWCF
    {
        /// <summary>
        /// Returns every record for the dossier, exercice and module, with no filter on the
        /// emitter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoEcritureModule>> ChargerListeInfoEcritureModule(global::System.Guid dossierId, global::System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Common.EnumModuleCompta moduleCompta);
        
        /// <summary>
        /// Narrows the lookup of ChargerListeInfoEcritureModule to a single emitter and returns one
        /// record.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoEcritureModule> ChargerInfoEcriModule(global::System.Guid dossierId, global::System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Common.EnumModuleCompta moduleCompta, EnumEmetteurTransf emetteur);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerInfoEcriModule(Lanlavik.Compta.ComptaGenerale.Emprunt.InfoEcritureModule infoEcriModule);
        
        /// <summary>
        /// Saves a whole list in one call and returns a single BusinessResult for the batch, not
        /// one per item.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerListeInfoEcriModule(global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoEcritureModule> listeInfoEcritures);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes
{
}
#pragma warning restore 1591

/*
 * Declares the WCF contract for Perimetre records and for DroitPerimetre entries. A DroitPerimetre
 * entry is keyed by two Guids, prestatairePerimetreId and parametragePerimetreId. Reads come back
 * wrapped in a BusinessResult that carries the data, while add, modify and delete return a plain
 * BusinessResult. A single DroitPerimetre entry is addressed by both Guids, so its read and delete
 * need the full pair. Several reads are keyed on a dossier Guid, and some of those also take an
 * int domaineId.
 */
namespace Lanlavik.CFGIP.Common {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IPerimetreService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IPerimetreServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Perimetre> LirePerimetre(System.Guid perimetreId);
        
        /// <summary>
        /// Takes no parameters, so the list returned is decided entirely on the server.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Perimetre>> LirePerimetresDomainesEtStandards();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterPerimetre(Perimetre perimetre);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierPerimetre(Perimetre perimetre);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerPerimetre(System.Guid perimetreId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DroitPerimetre>> LireListeDroitPerimetre(System.Guid prestatairePerimetreId);
        
        /// <summary>
        /// Takes the same single Guid as LireListeDroitPerimetre; the contract alone does not tell
        /// their results apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DroitPerimetre>> LireListeDroitPerimetreHorsStandard(System.Guid prestatairePerimetreId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<DroitPerimetre> LireDroitPerimetre(System.Guid prestatairePerimetreId, System.Guid parametragePerimetreId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterDroitPerimetre(DroitPerimetre droitPerimetre);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierDroitPerimetre(DroitPerimetre droitPerimetre);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerDroitPerimetre(System.Guid prestatairePerimetreId, System.Guid parametragePerimetreId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, System.Guid dossierId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Perimetre> LirePerimetreParIdDossier(System.Guid dossierId);
        
        /// <summary>
        /// Returns a count as a BusinessResult&lt;int&gt; rather than the Perimetre records
        /// themselves.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<int> ObtenirNombrePerimetreDossier(System.Guid dossierId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> LireListePerimetreAutorise(int domaineId);
        
        /// <summary>
        /// dossierId is a Nullable&lt;Guid&gt;, so callers may send null; how the server treats a
        /// null dossier is not fixed by this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Perimetre>> ChargerListePerimetreAutoriseEtDossier(int domaineId, System.Nullable<System.Guid> dossierId);
    }
}

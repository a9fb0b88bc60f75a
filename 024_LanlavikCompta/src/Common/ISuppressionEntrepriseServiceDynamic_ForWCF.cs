/*
 * Defines the WCF contract for deleting an enterprise's data. ObtenirDefinitionPourSuppression
 * returns a DefinitionSuppression, which is the input taken by SuppressionEntrepriseCOetIP,
 * SuppressionEntrepriseCFGIP and SuppressionEntrepriseIP. The remaining operations take the
 * enterprise or dossier id directly, together with flags such as estEtalon.
 */
namespace Lanlavik.Compta.Common {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISuppressionEntrepriseService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISuppressionEntrepriseServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SuppressionEntreprise(System.Guid entrepriseId, bool estEtalon, bool supprCFGIP);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SuppressionEntrepriseCOetIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression definition);
        
        /// <summary>
        /// The only deletion step here that returns BusinessResult&lt;bool&gt; rather than a plain
        /// BusinessResult.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> SuppressionEntrepriseCFGIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression definition);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression> ObtenirDefinitionPourSuppression(System.Guid entrepriseId, bool estEtalon, bool estPrestataire, bool supprimerDossierPourRemonteeSvgAvecMerge);
        
        /// <summary>
        /// The module is chosen by an EnumTypeModule value rather than by bool flags.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SuppressionModuleEntreprise(System.Guid entrepriseId, bool estEtalon, EnumTypeModule enumTypeModule);
        
        /// <summary>
        /// Takes a dossierId and a traitementId, where SuppressionEntreprise takes an entrepriseId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult NouvelleSuppressionEntreprise(System.Guid dossierId, bool estEtalon, bool estPrestataire, System.Guid traitementId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SuppressionEntrepriseIP(Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSuppression definition);
    }
}

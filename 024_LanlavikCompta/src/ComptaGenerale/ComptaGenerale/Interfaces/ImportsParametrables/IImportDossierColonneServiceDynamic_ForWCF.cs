/*
 * Declares the WCF contract for configuring the columns of a parametrable dossier import: loading
 * the columns and column types, saving changes and checking them. Loading and saving are all
 * scoped by the same ParamCollaboratif argument, while the check takes a domain id, a dossier id
 * and an interface id instead.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IImportDossierColonneService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IImportDossierColonneServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierColonne>> ChargerListeColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.TypeCol>> ChargerListeTypeColonne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers);
        
        /// <summary>
        /// Added, modified and deleted columns come as three separate lists in one call, so a
        /// single request carries a whole batch of edits split by kind.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerColonneInterfaceDossier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierColonne> listeAjoute, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierColonne> listeModif, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierColonne> listeSupprimer, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers);
        
        /// <summary>
        /// Returns only a BusinessResult, so any problem found is reported through it rather than
        /// as data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult VerifierColonnesInterfaceDossier(int domaineId, System.Guid dossierId, System.Guid interfaceDossierId);
    }
}

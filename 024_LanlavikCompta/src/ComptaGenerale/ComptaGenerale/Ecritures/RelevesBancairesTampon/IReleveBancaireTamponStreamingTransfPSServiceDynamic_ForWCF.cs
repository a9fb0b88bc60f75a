/*
 * Declares the WCF contract for transferring buffered bank statements to a dossier, either by bank
 * account or by identified account, and for adding statements to the buffer grouped by bank
 * account.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon {
    
    
    /// <summary>
    /// Published as IReleveBancaireTamponStreamingTransfPSService; ChargerCompteBancaireTampon also
    /// exists in the main buffer contract, which is allowed because each contract is separate.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IReleveBancaireTamponStreamingTransfPSService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IReleveBancaireTamponStreamingTransfPSServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, string deviseParDefaut, System.Guid compteId, bool inclureDossierCopie);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> TransfererReleveBancaireTamponParIdentifiant(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire cptReleveBancaire, System.Guid dossierId, string deviseParDefaut);
        
        /// <summary>
        /// A Dictionary parameter is serialized as key/value pairs and rebuilt on the server, so
        /// matching keys there depends on how CompteBancaire implements equality.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterDicoCompteReleveBancaireTampon(System.Collections.Generic.Dictionary<Lanlavik.CFGIP.General.Tiers.CompteBancaire, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> dicoCompteReleveBancaireTampon);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ChargerCompteBancaireTampon(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);
    }
}

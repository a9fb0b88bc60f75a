/*
 * Declares the WCF service contract for linking an accounting dossier to a CynebexFact company and
 * pulling its exports into the dossier. Every operation is request-reply and returns a
 * BusinessResult, which carries a value for all operations except
 * LierDossierComptaAEntrepriseCynebexFact. The operations are tied together by shared identifiers.
 * The dossier Guid appears in five of them, and the company id string appears in the name lookup
 * and in the link call.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact {
    
    
    /// <summary>
    /// The Name attribute publishes this contract as ICynebexFactService rather than under the
    /// interface name. No Namespace is set, so WCF's default namespace applies. A client proxy has
    /// to use the same contract name and namespace, or its action headers will not match any
    /// operation.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ICynebexFactService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ICynebexFactServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> DonnerEntrepriseCynebexFactIdLie(System.Guid idDossierCompta);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.EntrepriseCynebexFact>> ObtenirListeEntrepriseCynebexFact(Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.IdentifiantCynebexFact identifiantsUtilisateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ObtenirNomEntrepriseCynebexFact(string idEntrepriseCynebexFact);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult LierDossierComptaAEntrepriseCynebexFact(System.Guid idDossierCompta, string idEntrepriseCynebexFact);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.DescriptionExportCynebexFact> ObtenirDescriptionExportDisponibleEntrepriseCynebexFact(System.Guid idDossierCompta, Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.ParametresExportCynebexFact parametresExport);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Guid> IntegrerExportEntrepriseCynebexFact(System.Guid idDossierCompta, string idExportCynebexFact, string codeUtilisateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ObtenirUrlCynebexFactSSOPourUtilisateur(System.Guid idDossierCompta, System.Guid utilisateurId);
    }
}

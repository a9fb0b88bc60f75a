namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    /// <summary>IParamCollaboratifService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IParamCollaboratifService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IParamCollaboratifServiceDynamic_ForWCF
    {

        /// <summary>ChargerParametrageCollaboratif</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages.ParamCollaboratif> ChargerParametrageCollaboratif();
        /// <summary>EnregistrerParametrageCollaboratif</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerParametrageCollaboratif(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages.ParamCollaboratif parametre);
        /// <summary>TesterConnexionSiteCollaboratif</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> TesterConnexionSiteCollaboratif(string url);
        /// <summary>VerifierListeDossierOrignalEtBlocageGI</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::System.Guid>> VerifierListeDossierOrignalEtBlocageGI(global::System.Collections.Generic.List<global::System.Guid> listeClientCollaboratifAVerifier);
    }
}

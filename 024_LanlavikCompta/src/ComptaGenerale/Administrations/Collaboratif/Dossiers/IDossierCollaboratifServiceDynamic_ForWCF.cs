namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers
{
    /// <summary>IDossierCollaboratifService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IDossierCollaboratifService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDossierCollaboratifServiceDynamic_ForWCF
    {
        /// <summary>ChargerDossierParEntrepriseId</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratif> ChargerDossierParEntrepriseId(System.Guid entrepriseId);
        /// <summary>ChargerDossierModeOuvertureUnique</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers.DossierCollaboratif> ChargerDossierModeOuvertureUnique(string codeDossier);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits
{
    /// <summary>IDroitCollaboratifService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IDroitCollaboratifService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDroitCollaboratifServiceDynamic_ForWCF
    {
        /// <summary>ChargerListeDroitActifUtilisateurDossierCourant</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(global::System.Guid dossierId, global::System.Guid utilisateurId, bool estModeOuvertureUnique);
        /// <summary>ChargerListeDroitUtilisateur</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitUtilisateur(global::System.Guid utilisateurId, bool estModeOuvertureUnique, Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementApplication);
    }
}

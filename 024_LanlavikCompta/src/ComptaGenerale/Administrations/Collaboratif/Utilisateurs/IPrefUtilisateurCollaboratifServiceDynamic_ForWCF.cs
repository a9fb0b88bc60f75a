namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs
{
    /// <summary>IPrefUtilisateurCollaboratifService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IPrefUtilisateurCollaboratifService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IPrefUtilisateurCollaboratifServiceDynamic_ForWCF
    {

        /// <summary>ChargerPreferenceUtilisateur</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.PrefUtilisateurCollaboratif> ChargerPreferenceUtilisateur(global::System.Guid utilisateurId);
        /// <summary>EnregistrerPreferenceUtilisateur</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceUtilisateur(global::System.Guid utilisateurId, Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations.TypeGraphiqueAccueil typeGraphiqueAccueil);
        /// <summary>CreerPrefUtilisateurCollaboratif</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult CreerPrefUtilisateurCollaboratif(global::System.Guid utilisateurId, Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations.TypeGraphiqueAccueil typeGraphique);
    }
}

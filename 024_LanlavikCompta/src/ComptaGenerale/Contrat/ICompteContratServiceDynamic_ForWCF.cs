/*
 * Declares the WCF contract ICompteContratService, which loads, saves and deletes CompteContrat
 * records of a dossier. Unlike the TVA contracts, each operation returns its data directly and
 * reports the outcome through an out BusinessResult, which WCF sends back in the reply alongside
 * the return value. Every operation also takes an EnumCriteresEtendueCompteContrat, except the
 * delete.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    /// <summary>
    /// Service de Gestion des comptes de compta des contrats
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ICompteContratService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface ICompteContratServiceDynamic_ForWCF {
        
        #region Opérations liées aux Comptes de Contrat
        
        /// <summary>
        /// Returns the list plus two out values: a bool flag and the BusinessResult. typeDossier is
        /// passed as a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<CompteContrat> ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, string typeDossier, out bool comptesSupprimes, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The etalon is given by a nullable domaineIdEtalon and a required idEtalonEmpruntContrat,
        /// and the account size is an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<CompteContrat> ChargerListeCompteContratComplet(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, System.Nullable<int> domaineIdEtalon, System.Guid idEtalonEmpruntContrat, string typeDossierCode, int tailleCompte, out Lanlavik.Data.BusinessResult businessResult);

        /// <summary>
        /// Keyed by idTiersEntreprise rather than dossierId. It returns three radical lists, for
        /// the dossier, the etalon and the standard, as out parameters in the same reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<CompteContrat> ChargerListeCompteContratCompletAvecRetourRadicaux(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid idTiersEntreprise, System.Nullable<int> domaineIdEtalon, System.Guid idEtalon, string typeDossierCode, int tailleCompte, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.RadicalContrat> listeRadicalDossier, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.RadicalContratEtalon> listeRadicalEtalon, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.RadicalContratStandard> listeRadicalStandard, out Lanlavik.Data.BusinessResult businessResult);

        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<CompteContrat> ChargerListeCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// A single contract is identified by both idCompteContrat and dossierId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        CompteContrat ChargerCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Loads several contracts at once from a list of ids within one dossier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<CompteContrat> ChargerListeComptesContrats(EnumCriteresEtendueCompteContrat criteresEtendue, System.Collections.Generic.List<System.Guid> listeIdComptesContrats, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Returns a CompteContrat, so the caller receives the saved object back instead of only a
        /// status.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        CompteContrat EnregistrerCompteContrat(CompteContrat compteContrat, EnumCriteresEtendueCompteContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Although it returns void, it is still request-reply, because the out BusinessResult must
        /// come back in the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void SupprimerCompteContrat(System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);
        
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{

    /// <summary>
    /// Enumération d'Mode de Mise aJour Après LeveeOption Résiliation
    /// </summary>
    public enum EnumLeveeOptionResiliationModeMiseAJour
    {
        /// <summary>
        /// LeveeOptionPose
        /// </summary>
        LeveeOptionPose,

        /// <summary>
        /// LeveeOptionAnnulation
        /// </summary>
        LeveeOptionAnnulation,

        /// <summary>
        /// ResiliationPose
        /// </summary>
        ResiliationPose,

        /// <summary>
        /// ResiliationAnnulation
        /// </summary>
        ResiliationAnnulation
    }

    /// <summary>
    /// Interface du service CompteContrat
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface ICompteContratService : IServiceBase
    {

        /// <summary>
        /// Charger contrat : Retour les comptes Contrat
        /// </summary>
        /// <param name="criteresEtendue"></param>
        /// <param name="dossierId"></param>
        /// <param name="typeDossier"></param>
        /// <param name="comptesSupprimes"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        List<CompteContrat> ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier(EnumCriteresEtendueCompteContrat criteresEtendue, Guid dossierId, string typeDossier, out bool comptesSupprimes, out BusinessResult businessResult);

        /// <summary>
        /// Charger liste compte contrat avec agregat
        /// </summary>
        /// <param name="criteresEtendue"></param>
        /// <param name="dossierId"></param>
        /// <param name="domaineIdEtalon"></param>
        /// <param name="idEtalonEmpruntContrat"></param>
        /// <param name="typeDossierCode"></param>
        /// <param name="tailleCompte"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        List<CompteContrat> ChargerListeCompteContratComplet(EnumCriteresEtendueCompteContrat criteresEtendue, Guid dossierId, int? domaineIdEtalon, Guid idEtalonEmpruntContrat, string typeDossierCode, int tailleCompte, out BusinessResult businessResult);

        /// <summary>
        /// Charger liste compte contrat avec agregat + CNRR pour les radicaux
        /// </summary>
        /// <param name="criteresEtendue"></param>
        /// <param name="idTiersEntreprise"></param>
        /// <param name="domaineIdEtalon"></param>
        /// <param name="idEtalon"></param>
        /// <param name="typeDossierCode"></param>
        /// <param name="tailleCompte"></param>
        /// <param name="listeRadicalDossier"></param>
        /// <param name="listeRadicalEtalon"></param>
        /// <param name="listeRadicalStandard"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        List<CompteContrat> ChargerListeCompteContratCompletAvecRetourRadicaux(EnumCriteresEtendueCompteContrat criteresEtendue, Guid idTiersEntreprise, int? domaineIdEtalon, Guid idEtalon, string typeDossierCode, int tailleCompte, out List<RadicalContrat> listeRadicalDossier, out List<RadicalContratEtalon> listeRadicalEtalon, out List<RadicalContratStandard> listeRadicalStandard, out BusinessResult businessResult);

        /// <summary>
        /// Charger une Liste de Compte Contrat
        /// </summary>
        /// <param name="criteresEtendue"></param>
        /// <param name="dossierId"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        List<CompteContrat> ChargerListeCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, Guid dossierId, out BusinessResult businessResult);


        /// <summary>
        /// Charger un Compte Contrat
        /// </summary>
        /// <param name="criteresEtendue"></param>
        /// <param name="idCompteContrat"></param>
        /// <param name="dossierId"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        CompteContrat ChargerCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, Guid idCompteContrat, Guid dossierId, out BusinessResult businessResult);



        /// <summary>
        /// Charge une liste de comptes contrats
        /// </summary>
        /// <param name="criteresEtendue">criteres de remontée de la liste</param>
        /// <param name="listeIdComptesContrats">liste des guids des comptes contrats</param>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="businessResult">le résultat d'exécution de la méthode</param>
        /// <returns>liste des comptes contrats</returns>
        [OperationContract]
        List<CompteContrat> ChargerListeComptesContrats(EnumCriteresEtendueCompteContrat criteresEtendue, List<Guid> listeIdComptesContrats, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Mettre à jour ou ajouter un Compte Contrat
        /// </summary>
        /// <param name="compteContrat"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        CompteContrat EnregistrerCompteContrat(CompteContrat compteContrat, EnumCriteresEtendueCompteContrat criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer un Compte Contrat
        /// </summary>
        /// <param name="idCompteContrat"></param>
        /// <param name="dossierId"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        void SupprimerCompteContrat(Guid idCompteContrat, Guid dossierId, out BusinessResult businessResult);
    }
}

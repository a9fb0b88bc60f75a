using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes
{
    /// <summary>
    /// Contrat des services du helper des balances
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IExtractionSoldesService : IServiceBase
    {
        /// <summary>
        /// Service pour obtenir la valeur de la resultante du Solde crediteur sur un filtre
        /// </summary>
        /// <param name="filtre">le filtre à appliqué</param>
        /// <param name="domaineId">domaine du dossier appelant</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <returns>le total du Solde crediteur sur les ecritures filtrés en valeur absolue</returns>
        [OperationContract]
        BusinessResult<decimal> ObtenirMouvementCrediteur(FiltreSoldeCompte filtre, int domaineId, Guid dossierId);

        /// <summary>
        /// Service pour obtenir la valeur de la resultante du Solde débiteur sur un filtre
        /// </summary>
        /// <param name="filtre">le filtre à appliqué</param>
        /// <param name="domaineId">domaine du dossier appelant</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <returns>le total du Solde débiteur sur les ecritures filtrés en valeur absolue</returns>
        [OperationContract]
        BusinessResult<decimal> ObtenirMouvementDebiteur(FiltreSoldeCompte filtre, int domaineId, Guid dossierId);

        /// <summary>
        /// Service pour obtenir la valeur de la resultante du Solde sur un filtre
        /// </summary>
        /// <param name="filtre">le filtre à appliqué</param>
        /// <param name="typeSolde">le type de Solde à calculer</param>
        /// <param name="domaineId">domaine du dossier appelant</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <returns>le total du Solde débiteur sur les ecritures filtrés en valeur absolue</returns>
        [OperationContract]
        BusinessResult<decimal> ObtenirSolde(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, Guid dossierId);

        /// <summary>
        /// Service pour obtenir la valeur de la quantité 1 sur un filtre
        /// </summary>
        /// <param name="filtre">le filtre à appliquer</param>
        /// <param name="domaineId">domaine du dossier appelant</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <returns>la somme des quantité 1 sur les ecritures filtrés</returns>
        [OperationContract]
        BusinessResult<decimal> ObtenirQuantite1(FiltreSoldeCompte filtre, int domaineId, Guid dossierId);

        /// <summary>
        /// Service pour obtenir la valeur de la quantité 2 sur un filtre
        /// </summary>
        /// <param name="filtre">le filtre à appliquer</param>
        /// <param name="domaineId">domaine du dossier appelant</param>
        /// <returns>la somme des quantité 2 sur les ecritures filtrés</returns>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        [OperationContract()]
        BusinessResult<decimal> ObtenirQuantite2(FiltreSoldeCompte filtre, int domaineId, Guid dossierId);

        /// <summary>
        /// Service pour obtenir la valeur du Solde créditeur sur un filtre
        /// </summary>
        /// <param name="filtre">le filtre à appliquer</param>
        /// <param name="domaineId">domaine du dossier appelant</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <returns>le solde créditeur sur le filtre</returns>
        [OperationContract]
        BusinessResult<decimal> ObtenirSoldeCrediteur(FiltreSoldeCompte filtre, int domaineId, Guid dossierId);

        /// <summary>
        /// Service pour obtenir la valeur du Solde débiteur sur un filtre
        /// </summary>
        /// <param name="filtre">le filtre à appliquer</param>
        /// <param name="domaineId">domaine du dossier appelant</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <returns>le solde débiteur sur le filtre</returns>
        [OperationContract]
        BusinessResult<decimal> ObtenirSoldeDebiteur(FiltreSoldeCompte filtre, int domaineId, Guid dossierId);

        /// <summary>
        /// Service pour obtenir la valeur de la quantité 1 en débiteur ou créditeur sur un filtre
        /// </summary>
        /// <param name="filtre">le filtre à appliquer</param>
        /// <param name="typeSolde">le type de solde</param>
        /// <param name="domaineId">domaine du dossier appelant</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <returns>la Quantité 1 en débiteur ou créditeur sur le filtre</returns>
        [OperationContract]
        BusinessResult<decimal> ObtenirQuantite1DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, Guid dossierId);        

        /// <summary>
        /// Service pour obtenir la valeur de la quantité 2 en débiteur ou créditeur sur un filtre
        /// </summary>
        /// <param name="filtre">le filtre à appliquer</param>
        /// <param name="typeSolde">le type de solde</param>
        /// <param name="domaineId">domaine du dossier appelant</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <returns>la Quantité 2 en débiteur ou créditeur sur le filtre</returns>
        [OperationContract]
        BusinessResult<decimal> ObtenirQuantite2DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, Guid dossierId);

        /// <summary>
        /// Service pour obtenir la valeur de l'extraction de la Balance
        /// </summary>
        /// <param name="listeFiltreExtraction">la liste des filtres à appliquer</param>
        /// <param name="periode">Periode de la balance</param>
        /// <param name="periodePMoins1">Periode de N-1 de la balance</param>
        /// <param name="typeEcriture">le type d'écriture à appliquer</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <param name="nbreLigneMax">le nombre de lignes maximum remontés</param>
        /// <param name="estExportComptesAuxiliaires">La balance concerne t elle les comptes auxialires</param>
        /// <param name="estPrestataire">indique si l'utilisateur courant est un prestataire</param> 
        /// <returns>Les valeurs parsés de la Balance</returns>
        [OperationContract]
        BusinessResult<List<ExtractionBalance>> ExtraireBalance(List<FiltreExtraction> listeFiltreExtraction, PeriodeContexte periode, PeriodeContexte periodePMoins1,
                                                                TypeEcriture typeEcriture, Guid dossierId, int nbreLigneMax, bool estExportComptesAuxiliaires, bool estPrestataire);

        /// <summary>
        /// Service pour obtenir la valeur du Grand Livre
        /// </summary>
        /// <param name="listeFiltreExtraction">la liste des filtres à appliquer</param>
        /// <param name="periode">Periode de la balance</param>
        /// <param name="periodePMoins1">Periode de N-1 de la balance</param>
        /// <param name="extractionParam">les paramètres d'extraction du Grand Livre</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>        
        /// <returns>Les valeurs parsés du Grand Livre</returns>
        [OperationContract]
        BusinessResult<List<ExtractionGrandLivre>> ExtraireGrandLivre(List<FiltreExtraction> listeFiltreExtraction, PeriodeContexte periode, PeriodeContexte periodePMoins1,
                                                                      ExtractionGrandLivreParam extractionParam, Guid dossierId);

        /// <summary>
        /// Récupère le libelle du compte à partir de son compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dateFin">Date fin domaine du compte</param>
        /// <param name="compte">Compte</param>
        /// <returns>Libelle du compte correspondant au compte passé en paramètre</returns>
        [OperationContract]
        BusinessResult<string> RecupererLibelleCompte(Guid dossierId, DateTime dateFin, String compte);

        /// <summary>
        /// Récupère le nombre d'écriture disponibles en fonction de 2 filtres avec soldes
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="filtre1">Filtre sur les comptes</param>
        /// <param name="typeSolde1">Type du solde du filtre 1 (Débiteur/Créditeur)</param>
        /// <param name="filtre2">Filtre sur les comptes</param>
        /// <param name="typeSolde2">Type du solde du filtre 2 (Débiteur/Créditeur)</param>
        /// <param name="estExtraComptable">Si on veut les ecritures extra comptable ou non en compilation</param>
        /// <returns>Le nombre d'écriture disponibles en fonction de 2 filtres</returns>
        [OperationContract]
        BusinessResult<int> ObtenirNombreEcritures(Guid dossierId, FiltreSoldeCompte filtre1, TypeSolde? typeSolde1, FiltreSoldeCompte filtre2, TypeSolde? typeSolde2, bool? estExtraComptable);

        /// <summary>
        /// Récupère le nombre de mouvements disponibles en fonction d'un filtre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="filtre">Filtre sur les comptes</param>
        /// <param name="typeSolde">Type du solde du filtre 1 (Débiteur/Créditeur)</param>
        /// <param name="estExtraComptable">Si on veut les écritures extra comptables ou non en compilation</param>
        /// <returns>Le nombre de mouvements disponibles en fonction d'un filtre</returns>
        [OperationContract]
        BusinessResult<int> ObtenirNombreMouvements(Guid dossierId, FiltreSoldeCompte filtre, TypeSolde? typeSolde, bool? estExtraComptable);

        /// <summary>
        /// Charge les soldes 
        /// </summary>
        /// <param name="filtre">le filtre à appliquer</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <returns>les soldes associés</returns>
        [OperationContract]
        BusinessResult<SoldeGeneral> ObtenirSoldes(FiltreSoldeCompte filtre, Guid dossierId);

        /// <summary>
        /// Charge la balance
        /// </summary>
        /// <param name="filtre">le filtre à appliquer</param>
        /// <param name="dossierId">identifiant du dossier appelant</param>
        /// <param name="estExportComptesAuxiliaires">Vrai si c'est l'export des comptes auxiliaires, false sinon</param>
        /// <param name="typeOuClasseJournal">Le type ou classe journal</param>
        /// <returns>les soldes associés</returns>
        [OperationContract]
        BusinessResult<List<ExtractionBalance>> ChargerBalancePourCalculSolde(FiltreSoldeCompte filtre, Guid dossierId, bool estExportComptesAuxiliaires, EnumTypeOuClasseJournal? typeOuClasseJournal);
    }
}

using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Service exposant les méthodes de gestion des relevés.
    /// </summary>
    [ServiceContract(Name = "ReleveCaisse")]    
    public interface IReleveCaisseService : IServiceBase
    {
        #region CreditClient

        /// <summary>
        /// méthode utilisée pour enregistrer la liste de crédit client
        /// puis mettre à jour le relevé courant s'il y a une date de relevé différente
        /// </summary>   
        /// <param name="listeAjout">liste des nouveaux crédits à ajouter</param>
        /// <param name="listeModif">liste des crédits modifiés</param>        
        /// <param name="listeSuppr">liste des crédits à supprimer</param>
        /// <param name="dateReleveCourant">date du relevé courant  si différent = on met à jour la date du relevé + status d'enregistrement</param>        
        /// <returns>Objet métier résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCreditClientAvecReleveCaisse(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant);

        #endregion Credit Client

        #region Releve

        /// <summary>
        /// Méthode exposée permettant d'enregistrer un relevé avec liste de dépots de fonds et liste de stock.
        /// </summary>
        /// <param name="listeDepotFondCaisse">liste de dépots de fonds.</param>
        /// <param name="listeStockCaisse">liste de stock.</param>
        /// <param name="commentaire">commentaire du relevé.</param>
        /// <param name="releveCaisseId">identifiant du relevé à enregistrer.</param>
        /// <param name="caisseId">identifiant de la caisse</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="domaineId">domaine du relevé</param>
        /// <param name="dateReleve">date du relevé.</param>
        /// <param name="etatReleveCaisse">Etat du relevé</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerReleveAvecDepotEtStock(IList<DepotFondCaisse> listeDepotFondCaisse,
                                                        IList<StockCaisse> listeStockCaisse,
                                                        ReleveCommentaire commentaire,
                                                        Guid releveCaisseId,
                                                        Guid caisseId,
                                                        Guid dossierId,
                                                        int domaineId,
                                                        DateTime dateReleve,
                                                        EtatReleveCaisse etatReleveCaisse);

        /// <summary>
        /// Méthode exposée permettant de supprimer un relevé par Id détail
        /// </summary>
        /// <param name="dossierId">Id Dossier</param>
        /// <param name="caisseId">Id Caisse</param>
        /// <param name="releveCaisseId">Id Relevé</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>retourne le resultat de l'opération</returns>
        [OperationContract]
        BusinessResult SupprimerReleve(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId);

        /// <summary>
        /// Méthode permettant de charger le relevé par son id avec niveau de contenu comme paramètre,
        /// Si il existe, dans la table et sinon ,il transforme le relevé du jour en relevé
        /// </summary>
        /// <param name="releveId">Relevé id</param>
        /// <param name="dossierId">id dossier</param>
        /// <param name="caisseId">id caisse</param>
        /// <param name="domaineId">code du domaine</param>
        /// <param name="niveauContenu">type de contenu du relevé à charger</param>
        /// <param name="estCreditDetaille">Indique si les crédits doivent être récupérés détaillés</param>
        /// <returns>Objet métier résultat de l'opération ReleveCaisse</returns>
        [OperationContract]
        BusinessResult<ReleveCaisse> ChargerReleveParIdAvecNiveauContenu(Guid releveId, Guid dossierId, Guid? caisseId, int domaineId, NiveauContenuReleveCaisse niveauContenu, ModeApplicationRegleReleve? modeApplicationRegleReleve, bool estCreditDetaille);

        /// <summary>
        /// Méthode permettant de charger le relevé de caisse par son id,votre Id
        /// Si il existe, dans la table et sinon ,il transforme le relevé du jour en relevé
        /// </summary>
        /// <param name="releveId">Relevé id</param>
        /// <param name="dossierId">id dossier</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>Objet métier résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<ReleveCaisse> ChargerReleveParId(Guid releveId, Guid dossierId, int domaineId);

        /// <summary>
        /// Méthode paramétriser permettant de charger une liste de relevé selon le filtre passé en paramétre.
        /// </summary>
        /// <param name="filtreRechercheReleveCaisse">filtre de recherche</param>
        /// <param name="domaineId">code du domaine</param>
        /// <param name="niveauContenu">type de contenu des relevés à charger</param>
        /// <param name="nombreReleveMaximum">Nombre de relevé maximum à retourner</param>
        /// <returns>retourne le resultat de l'opération</returns>
        [OperationContract]
        BusinessResult<IList<ReleveCaisse>> ChargerListeReleve(FiltreRechercheReleveCaisse filtreRechercheReleveCaisse, int domaineId, NiveauContenuReleveCaisse niveauContenu, int? nombreReleveMaximum, bool avecGestionRegleCalendrier);

        /// <summary>
        /// Permettant d'ajouter un récapitulation
        /// </summary>
        /// <param name="releveCaisseCourant">récapitulation courante</param>
        /// <returns>retourne le resultat de l'opération</returns>
        [OperationContract]
        BusinessResult AjouterReleve(ReleveCaisse releveCaisseCourant);

        /// <summary>
        /// Méthode permettant de comptabiliser un relevé.
        /// </summary>
        /// <param name="listeReleveCaisseParam">Relevé à comptabiliser</param>
        /// <param name="domaineId">code du domaine</param>
        /// <param name="codeCollaString">Code collaborateur</param>
        /// <returns>objet métier résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<RetourComptabilisationReleveCaisse> ComptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId, string codeCollaString);

        /// <summary>
        /// Méthode permettant de decomptabiliser un relevé précedement comptabilisé.
        /// </summary>
        /// <param name="listeReleveCaisseParam">Relevé à décomptabiliser</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>objet métier résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<RetourComptabilisationReleveCaisse> DecomptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId);

        /// <summary>
        /// Méthode permettant de mettre à jour la reprise du relevé sur papier de moton.
        /// </summary>
        /// <param name="releveCaisseId">Id du relevé à modifier</param>
        /// <param name="domaineId">code du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="repriseRelevePrec"> reprise relevé du jour précédent</param>
        /// <param name="caisseId">Id de la caisse</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerRepriseRelevePrecedant(Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, bool repriseRelevePrec);

        /// <summary>
        /// Méthode exposée permettant d'enregistrer un relevé.
        /// </summary>
        /// <param name="releveCaisseCourant">relevé à enregistrer.</param>
        /// <param name="niveauEnregistrement">niveau indique le type de contenu du relevé à enregistrer</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerReleve(ReleveCaisse releveCaisseCourant, NiveauContenuReleveCaisse niveauEnregistrement);

        #endregion

        #region ReleveReglement

        /// <summary>
        /// Retrouver la liste des relevé de règlement pour une caisse donné et synchronise l'objet métier (reglementCaisseDetailRDC)
        /// Si la date du relevé est antérieur à la date du jour => Appliquer les dates d'oscillation pour synchroniser les RDC du relevé
        ///  avec le statut paiement pointé
        /// </summary>
        /// <param name="dossierId">identifiant du dossier dans lequel se trouve le relevé.</param>
        /// <param name="caisseId">identifiant de la caisse associée au relevé.</param>
        /// <param name="domaineId">domaine</param>
        /// <returns>résultat de l'opération retourne la liste des relevé de règlement</returns>
        [OperationContract]
        BusinessResult InitialiseModeReglementCaisseSurReleve(Guid dossierId, Guid caisseId, int domaineId);

        /// <summary>
        /// Méthode exposée permettant d'enregistrer la liste des relevé de règlement.
        /// </summary>
        /// <param name="listeReglement">liste des réglements sur relevé à enregistrer.</param>
        /// <param name="dossierId">dossier lié au relevé</param>
        /// <param name="caisseId">caisse lié au relevé</param>
        /// <param name="releveCaisseId">identifiant du relevé à enregistrer.</param>        
        /// <param name="domaineId">code du domaine</param>        
        /// <param name="estControleComplet">indicateur de controle complet</param>        
        /// <param name="estCreditSimplifie">indique si le mode credit simplifie</param>        
        /// <param name="ecart">l'écart de Credit reglement.</param>        
        /// <param name="justificatifEcart">justification sur contrôle des crédits</param>   
        /// <returns>résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeReleveReglement(IList<ReleveReglementCaisse> listeReglement, Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId, bool estControleComplet, bool estCreditSimplifie, decimal? ecart, string justificatifEcart);

        /// <summary>
        /// Retrouver la liste de relevé de règlement  pour un relevé de caisse donné.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier dans lequel se trouve le relevé.</param>
        /// <param name="caisseId">identifiant de la caisse associée au relevé.</param>
        /// <param name="releveCaisseId">Identifiant du relevé de caisse en cours.</param>
        /// <param name="domaineId">domaine</param>
        /// <returns>résultat de l'opération retourne la liste des relevé de règlement de caisse</returns>
        [OperationContract]
        BusinessResult<IList<ReleveReglementCaisse>> ChargerListeReleveReglement(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId);

        #endregion

        #region StockCaisse

        /// <summary>
        /// Méthode exposée permettant d'enregistrer la liste des stocks de caisse
        /// </summary>
        /// <param name="listeStockCaisse">liste des stocks de caisse</param>
        /// <param name="releveCaisseId">identifiant du relevé</param>
        /// <param name="domaineId">id du domaine</param>            
        /// <param name="dossierId">id du dossier</param>
        /// <param name="caisseId">id de la caisse</param>
        /// <param name="dateReleve">date du relevé de synthése courant</param>
        /// <param name="repriseRelevePrec">Indique si le caissier utilise l'option de reprise sur ordinateur de relevé papier des stocks de la veille</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeStockCaisse(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, bool? repriseRelevePrec);

        /// <summary>
        /// Méthode exposée permettant d'enregistrer la liste des stocks et les transactions de caisse
        /// </summary>
        /// <param name="listeStockCaisse">liste des stocks de caisse</param>
        /// <param name="releveCaisseId">identifiant du relevé</param>
        /// <param name="domaineId">id du domaine</param>            
        /// <param name="dossierId">id du dossier</param>
        /// <param name="caisseId">id de la caisse</param>
        /// <param name="dateReleve">date du relevé de synthése courant</param>
        /// <param name="transaction">Transaction à sauvegarder</param>
        /// <param name="releveCaisseDestinationId">Id du relevé de la caisse destination</param>
        /// <param name="estEnregistrementStock">indique si on enregistre les stocks</param>
        /// <param name="estEnregistrementTransaction">indique si on enregistre les transactions</param>
        /// <param name="repriseRelevePrec">Indique si le caissier utilise l'option de reprise sur ordinateur de relevé papier des stocks de la veille</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeStockCaisseEtTransaction(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, bool? repriseRelevePrec, TransactionCaisse transaction, Guid releveCaisseDestinationId, bool estEnregistrementStock, bool estEnregistrementTransaction);

        /// <summary>
        /// Méthode exposée permettant de charger la liste des stocks de caisse
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="releveCaisseId">identifiant du relevé</param>
        /// <param name="caisseId">id de la caisse</param>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="typeStock">Type de stock (à date du relevé courant ou stock comptable)</param>
        /// <param name="dateReleve">date du relevé</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<IList<StockCaisse>> ChargerListeStockCaisse(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId, TypeStock typeStock, DateTime? dateReleve);

        #endregion

        #region ReleveVenteCaisse

        /// <summary>
        /// Méthode chargeant la liste des relevés de vente caisse liés à une catégorie de vente
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="releveCaisseId">identifiant du relevé</param>
        /// <param name="categorieVenteId">id de la catégorie de vente</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVenteAvecCategorieVente(Guid dossierId, Guid? releveCaisseId, Guid? categorieVenteId, int domaineId);

        /// <summary>
        /// Méthode chargeant la liste des relevés de vente caisse
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="releveCaisseId">identifiant du relevé</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVente(Guid dossierId, Guid releveCaisseId, int domaineId);

        /// <summary>
        /// Met à jour les lignes de relevé caisse
        /// </summary>
        /// <param name="listeAjoutReleveVente">Liste des lignes à additionner</param>
        /// <param name="listeModificationReleveVente">Liste des lignes à soustraire</param>
        /// <param name="releveCaisseId">Id du relevé métier parent</param>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="domaineId">code du domaine</param>
        /// <param name="caisseId">Id Caisse</param>
        /// <param name="nbClient">NbClient</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeReleveVente(IList<ReleveVenteCaisse> listeAjoutReleveVente, IList<ReleveVenteCaisse> listeModificationReleveVente, Guid releveCaisseId, Guid dossierId, int domaineId, Guid caisseId, int? nbClient);

        /// <summary>
        /// Récupère le montant total des ventes d'un relevé
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="releveId">Id du relevé</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>Montant total des vente lié à un relevé + le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<Decimal> ChargerMontantVente(Guid dossierId, Guid releveId, int domaineId);

        #endregion ReleveVenteCaisse

        #region CreditClient

        /// <summary>
        /// Méthode permettant d'enregistrer la liste des lignes de credit client
        /// </summary>
        /// <param name="listeAjout">liste des nouveaux crédits à ajouter</param>
        /// <param name="listeModif">liste des crédits modifiés</param>        
        /// <param name="listeSuppr">liste des crédits à supprimer</param>
        /// <param name="dateReleveCourant">date du relevé courant</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCreditClient(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant);

        /// <summary>
        /// Méthode permettant de charger la liste des crédits clients pour 1 date donnée
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="dateReleveCourant">date du releve courant</param>
        /// <param name="releveCaisseId">id du Releve caisse</param>
        /// <param name="domaineId">code du domaine</param>
        /// <param name="niveauContenuCredit">filtre de chargement du contenu</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClient(Guid dossierId, DateTime? dateReleveCourant, Guid releveCaisseId, int domaineId, NiveauContenuCredit niveauContenuCredit);

        /// <summary>
        /// Méthode permettant de charger la somme total des crédits en plus de la somme total des débits
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="releveId">id du relevé pour lequel la somme doit être calculée.</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<MouvementCreditCaisse> ChargerSommeMouvementParReleve(Guid dossierId, Guid releveId, int domaineId);

        /// <summary>
        /// Méthode permettant de charger la liste de crédit clients par liste IdCredit spécifié
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="listeCreditId">liste Id credit client</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>Retourne le résultat de l'opération résultat liste de crédit client</returns>
        [OperationContract]
        BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClientParId(Guid dossierId, IEnumerable<Guid> listeCreditId, int domaineId);

        #endregion

        #region Transaction

        /// <summary>
        /// Méthode exposée permettant d'enregistrer une transaction.
        /// </summary>
        /// <param name="transaction">transaction à sauvegarder.</param>
        /// <param name="releveCaisseDestinationId">Identifiant du relevé de destination</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerTransaction(TransactionCaisse transaction, Guid releveCaisseDestinationId);

        /// <summary>
        /// Méthode exposée permettant de charger une transaction.
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="domaineId">code du domaine</param>
        /// <param name="caisseId">id de la caisse</param>
        /// <param name="releveCaisseId">Identifiant du relevé</param>
        /// <param name="modeReglementId">Id du mode de réglement</param>
        /// <param name="caisseDestinationId">id de la caisse destination</param>
        /// <param name="releveCaisseDestinationId">Identifiant du relevé de destination</param>
        /// <param name="avecMontantAvantTransaction">indique si avec on charge le montant avant transaction</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<TransactionCaisse> ChargerTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, Guid modeReglementId, Guid caisseDestinationId, Guid releveCaisseDestinationId, bool? avecMontantAvantTransaction);

        /// <summary>
        /// Méthode exposée permettant de charger la liste des transactions.
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="domaineId">code du domaine</param>
        /// <param name="caisseId">id de la caisse</param>
        /// <param name="releveCaisseId">Identifiant du relevé </param>
        /// <param name="typeTransaction">type de transaction</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<List<TransactionCaisse>> ChargerListeTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, TypeTransaction? typeTransaction);

        #endregion

        #region DÉPENSE/APPORT DES SORTIES EN CAISSE

        /// <summary>
        /// Méthode permettant d'enregistrer les listes des lignes de dépenses/apports pour les sorties en caisse
        /// </summary>
        /// <param name="listeAjout">liste des nouvelles lignes à ajouter</param>
        /// <param name="listeModif">liste des lignes modifiées</param>        
        /// <param name="listeSuppr">liste des lignes à supprimer</param>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="releveCaisseId">id du relevé</param>    
        /// <param name="domaineId">code du domaine</param>    
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerReleveDepenseApportSortie(IList<ReleveDepenseApportSortie> listeAjout, IList<ReleveDepenseApportSortie> listeModif, IList<ReleveDepenseApportSortie> listeSuppr, Guid dossierId, Guid releveCaisseId, int domaineId);

        /// <summary>
        /// Charger les lignes de dépenses/apports pour les sorties en caisse
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="releveCaisseId">id du relevé</param>
        /// <param name="caisseId">id de la caisse</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<IList<ReleveDepenseApportSortie>> ChargerListeReleveDepenseApportSortie(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId);

        #endregion

        #region DEPOT DE FONDS

        /// <summary>
        /// Charger la liste des dépôts de fonds vers la banque
        /// </summary>
        /// <param name="releveCaisseId">id du relevé</param>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="caisseId">id de la caisse</param>
        /// <param name="domaineId">code du domaine</param>
        /// <returns>Retourne le résultat de l'opération résultat liste des dépots de fond vers la banque</returns>
        [OperationContract]
        BusinessResult<IList<DepotFondCaisse>> ChargerListeDepotFondCaisse(Guid releveCaisseId, Guid dossierId, Guid caisseId, int domaineId);

        /// <summary>
        /// Méthode permettant d'enregistrer la liste des dépots de fonds vers la banque
        /// </summary>
        /// <param name="listeDepotFondCaisse">liste des dépôts de fonds vers la banque</param>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="releveCaisseId">id du relevé</param>    
        /// <param name="domaineId">code du domaine</param>
        /// <param name="dateReleve">date du relevé actif</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeDepotFondCaisse(IList<DepotFondCaisse> listeDepotFondCaisse, Guid dossierId, Guid releveCaisseId, int domaineId, DateTime dateReleve);

        #endregion
    }
}

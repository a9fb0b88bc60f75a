/*
 * Declares the WCF service contract for cash statements and what is recorded on one: payments,
 * stock, sales, customer credits, transactions, expenses and fund deposits. Most operations name
 * their target by a dossier id and a domain id, usually with a register id and a statement id,
 * passed as separate arguments. Saves take either a single list or changes split into separate
 * add, modify and, for some, delete lists. Several loads take a NiveauContenu value that sets how
 * much content comes back. Every operation answers through BusinessResult, which is generic when
 * data is returned.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    #region IReleveCaisseService
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IReleveCaisseService : Lanlavik.ServiceModel.IServiceBase {

        #region Méthode pour l'enregistrement d'une liste de credit client avec son contexte
        /// <summary>
        /// Takes the same four parameters as EnregistrerListeCreditClient; only the operation name
        /// differs in this contract, and dateReleveCourant is passed in addition to the three
        /// change lists.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeCreditClientAvecReleveCaisse(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant);
        #endregion

        #region Méthode d'enregistrement d'un relevé avec les dépôts de fonds et les stocks
        /// <summary>
        /// Saves deposits, stock and a comment for one statement in a single call; the statement is
        /// named by its id together with caisseId, dossierId and domaineId, and dateReleve and
        /// etatReleveCaisse travel as separate arguments instead of on an entity.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerReleveAvecDepotEtStock(IList<DepotFondCaisse> listeDepotFondCaisse, IList<StockCaisse> listeStockCaisse, ReleveCommentaire commentaire, Guid releveCaisseId, Guid caisseId, Guid dossierId, int domaineId, DateTime dateReleve, EtatReleveCaisse etatReleveCaisse);
        #endregion

        #region Méthode de suppression d'un Relevé

        /// <summary>
        /// Deletion needs the dossier, register and statement ids plus the domain, in the order
        /// dossierId, caisseId, releveCaisseId, which differs from the order ChargerReleveParId
        /// uses.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerReleve(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId);

        #endregion

        #region Méthode pour charger un relevé de caisse par rapport à son Id avec Niveau de contenu passé en parametrage
        /// <summary>
        /// caisseId and modeApplicationRegleReleve are nullable and may be left unset;
        /// niveauContenu sets how much of the statement is loaded, and estCreditDetaille is a flag
        /// passed with it.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ReleveCaisse> ChargerReleveParIdAvecNiveauContenu(Guid releveId, Guid dossierId, Guid? caisseId, int domaineId, NiveauContenuReleveCaisse niveauContenu, ModeApplicationRegleReleve? modeApplicationRegleReleve, bool estCreditDetaille);
        #endregion

        #region Méthode de chargement d'un releve par son id
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ReleveCaisse> ChargerReleveParId(Guid releveId, Guid dossierId, int domaineId);

        #endregion

        #region Méthode de chargement de la liste des Relevés
        /// <summary>
        /// Search criteria come in one FiltreRechercheReleveCaisse object; nombreReleveMaximum is
        /// nullable, so the caller may leave the count unset.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<IList<ReleveCaisse>> ChargerListeReleve(FiltreRechercheReleveCaisse filtreRechercheReleveCaisse, int domaineId, NiveauContenuReleveCaisse niveauContenu, int? nombreReleveMaximum, bool avecGestionRegleCalendrier);
        #endregion

        #region Méthode d'ajout d'un Relevé

        /// <summary>
        /// Adds a whole ReleveCaisse entity, unlike the save operations above that pass ids and
        /// parts separately.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult AjouterReleve(ReleveCaisse releveCaisseCourant);

        #endregion

        #region Méthode de comptabilisation des relevés
        /// <summary>
        /// Takes a list of statements so several can be posted in one call, and returns a
        /// RetourComptabilisationReleveCaisse inside the BusinessResult; codeCollaString is a plain
        /// string argument.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<RetourComptabilisationReleveCaisse> ComptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId, string codeCollaString);
        #endregion

        #region Méthode de décomptabilisation des ventes
        /// <summary>
        /// Mirrors ComptabiliserListeReleveCaisse with the same list, domain and result type, but
        /// without the codeCollaString argument.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<RetourComptabilisationReleveCaisse> DecomptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId);
        #endregion

        #region Méthode d'enregistrement de la reprise du relevé précédant
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerRepriseRelevePrecedant(Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, bool repriseRelevePrec);
        #endregion
    
        #region Méthode d'enregistrement release de caisse

        /// <summary>
        /// Passes a NiveauContenuReleveCaisse value, the same enum the loads use for content level,
        /// as the save level.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerReleve(ReleveCaisse releveCaisseCourant, NiveauContenuReleveCaisse niveauEnregistrement);

        #endregion

        #region Méthodes de la gestion des règlements
        #region Méthode d'initialisation de la liste des modes de règlement
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult InitialiseModeReglementCaisseSurReleve(Guid dossierId, Guid caisseId, int domaineId);

        /// <summary>
        /// Besides the payment list, carries two mode flags and an optional difference: ecart is a
        /// nullable decimal and justificatifEcart the text that goes with it.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeReleveReglement(IList<ReleveReglementCaisse> listeReglement, Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId, bool estControleComplet, bool estCreditSimplifie, decimal? ecart, string justificatifEcart);
        #endregion


        #region Méthode de chargement d'une liste de relevé règlement par releveCaisseId
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<IList<ReleveReglementCaisse>> ChargerListeReleveReglement(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId);
        #endregion
        #endregion

        #region Méthodes pour la gestion du stock
        /// <summary>
        /// repriseRelevePrec is a nullable Boolean here, while EnregistrerRepriseRelevePrecedant
        /// takes it as a plain bool; dateReleve is passed with the stock list.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeStockCaisse(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, Boolean? repriseRelevePrec);

        #region Méthode de l'enregistrement du stock et des transactions
        /// <summary>
        /// Combines the stock save and a transaction save in one operation; estEnregistrementStock
        /// and estEnregistrementTransaction are passed alongside both payloads, and
        /// releveCaisseDestinationId has the same role as in EnregistrerTransaction.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeStockCaisseEtTransaction(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, Boolean? repriseRelevePrec, TransactionCaisse transaction, Guid releveCaisseDestinationId, bool estEnregistrementStock, bool estEnregistrementTransaction);
        #endregion

        #region Méthode de chargement d'une liste de relevé stock par releveCaisseId
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<IList<StockCaisse>> ChargerListeStockCaisse(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId, TypeStock typeStock, DateTime? dateReleve);
        #endregion
        #endregion

        #region Méthodes pour la gestion des ventes
        #region Méthode de chargement d'une liste de relevé vente avec categorie vente
        /// <summary>
        /// Both the statement id and the sales category id are nullable here, unlike
        /// ChargerListeReleveVente, where the statement id is required.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVenteAvecCategorieVente(Guid dossierId, Guid? releveCaisseId, Guid? categorieVenteId, int domaineId);
        #endregion

        #region Méthode de chargement d'une liste de relevé vente par releveCaisseId
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVente(Guid dossierId, Guid releveCaisseId, int domaineId);
        #endregion

        #region Méthode d'enregistrement d'une liste de relevé vente
        /// <summary>
        /// Takes add and modify lists only, with no delete list; nbClient is a nullable customer
        /// count sent with them.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeReleveVente(IList<ReleveVenteCaisse> listeAjoutReleveVente, IList<ReleveVenteCaisse> listeModificationReleveVente, Guid releveCaisseId, Guid dossierId, int domaineId, Guid caisseId, int? nbClient);
        #endregion

        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Decimal> ChargerMontantVente(Guid dossierId, Guid releveId, int domaineId);
        #endregion

        #region Méthodes pour la gestion des crédit client
        #region Méthode d'enregistrement d'une liste de crédit client

        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerListeCreditClient(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant);

        #endregion

        #region Méthode de chargement d'une liste de credit client

        /// <summary>
        /// dateReleveCourant is nullable here, while the credit save operations require it;
        /// niveauContenuCredit sets the content level of the credits returned.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClient(Guid dossierId, DateTime? dateReleveCourant, Guid releveCaisseId, int domaineId, NiveauContenuCredit niveauContenuCredit);

        #endregion
        
        #region Méthode de chargement d'une somme des mouvements d'un relevé
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<MouvementCreditCaisse> ChargerSommeMouvementParReleve(Guid dossierId, Guid releveId, int domaineId);
        #endregion

        #region Méthode de chargement d'une liste de crédit client par sa liste d'id
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClientParId(Guid dossierId, IEnumerable<Guid> listeCreditId, int domaineId);
        #endregion
        #endregion

        #region Méthodes pour la gestion de la transaction

        #region Méthode d'enregistrement d'une transaction
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerTransaction(TransactionCaisse transaction, Guid releveCaisseDestinationId);
        #endregion

        #region Méthode de chargement d'une transaction
        /// <summary>
        /// Needs both sides of the transaction (source register and statement, destination register
        /// and statement) plus the payment mode id; avecMontantAvantTransaction is a nullable flag.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<TransactionCaisse> ChargerTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, Guid modeReglementId, Guid caisseDestinationId, Guid releveCaisseDestinationId, bool? avecMontantAvantTransaction);
        #endregion

        #region Méthode de chargement d'une liste de transaction
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<TransactionCaisse>> ChargerListeTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, TypeTransaction? typeTransaction);
        #endregion

        #endregion

        #region Méthodes pour la gestion des Dépenses/Apports/Sortie
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerReleveDepenseApportSortie(IList<ReleveDepenseApportSortie> listeAjout, IList<ReleveDepenseApportSortie> listeModif, IList<ReleveDepenseApportSortie> listeSuppr, Guid dossierId, Guid releveCaisseId, int domaineId);

        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<IList<ReleveDepenseApportSortie>> ChargerListeReleveDepenseApportSortie(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId);
        #endregion

        #region Méthodes pour la gestion de la liste de Dépots de fonds de caisse
        #region Méthode de chargement de la liste de Dépots de fonds de caisse
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<IList<DepotFondCaisse>> ChargerListeDepotFondCaisse(Guid releveCaisseId, Guid dossierId, Guid caisseId, int domaineId);
        #endregion

        #region Méthode d'enregistrement de la liste de Dépots de fonds de caisse
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeDepotFondCaisse(IList<DepotFondCaisse> listeDepotFondCaisse, Guid dossierId, Guid releveCaisseId, int domaineId, DateTime dateReleve);
        #endregion
        #endregion
    }
    #endregion
}

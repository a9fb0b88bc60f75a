using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Data;
using System.Collections.Generic;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Data provider for cash statements and their content: credits, deposits, stocks, sales,
    /// payments, transactions, and expenses, contributions and withdrawals. Writes that touch a
    /// following statement act on the next statement as well as the current one.
    /// </summary>
    public interface IReleveCaisseFournisseur
    {
        #region Methode donnees credits
        /// <summary>
        /// Saves added, modified and deleted customer credits in a single call. The current
        /// statement date is passed because credit movements are dated against that statement.
        /// </summary>
        BusinessResult EnregistrerListeCreditClientAvecReleveCaisse(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant);

        /// <summary>
        /// Enregistrer les depots de fond et le stock initial & le stock final d'un releveCaisse sur le releveCaisse courant et le releveCaisse suivant s'il existe
        /// Et on credite si les dons existes
        /// </summary>
        /// <param name="listeDepotFondCaisse">Liste des depots de fond de la caisse à enregistrer</param>
        /// <param name="listeStockCaisse">Liste des stocks de caisse à enregistrer sur le releve courant et le releve suivant s'il existe</param>
        /// <param name="commentaire">le commentaire elaboré par l'utilisateur</param>
        /// <param name="releveCaisseId">id du releveCaisse</param>
        /// <param name="caisseId">l'id de la caisse concerné</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="domaineId">l'id du domaine</param>
        /// <param name="dateReleve">la date du releveCaisse</param>
        /// <param name="etatReleveCaisse">état du relevé</param>
        /// <returns>Le résultat de l'enregistrement des données de la caisse</returns>
        BusinessResult EnregistrerReleveAvecDepotEtStock(IList<DepotFondCaisse> listeDepotFondCaisse, IList<StockCaisse> listeStockCaisse, ReleveCommentaire commentaire, Guid releveCaisseId, Guid caisseId, Guid dossierId, int domaineId, DateTime dateReleve, EtatReleveCaisse etatReleveCaisse);

        #endregion

        #region Methode releveCaisse

        /// <summary>
        /// Supprime le releveCaisse d'id passé en paramètre. Le supprime uniquement si l'état est Apres Initialisation.
        /// </summary>
        /// <param name="dossierId">l'id du dossier courant</param>
        /// <param name="caisseId">l'id de la caisse courante</param>
        /// <param name="releveCaisseId">l'id du releveCaisse à supprimer</param>
        /// <param name="domaineId">l'id de domaine de la clé étrangère</param>
        BusinessResult SupprimerReleve(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId);
        /// <summary>
        /// Loads one statement at the requested content level. The register id is nullable, so the
        /// lookup can be made without it. The application mode and the detailed-credit flag change
        /// how the rules are applied to what is loaded.
        /// </summary>
        BusinessResult<ReleveCaisse> ChargerReleveParIdAvecNiveauContenu(Guid releveId, Guid dossierId, Guid? caisseId, int domaineId, NiveauContenuReleveCaisse niveauContenu, ModeApplicationRegleReleve? modeApplicationRegleReleve, bool estCreditDetaille);

        /// <summary>
        /// Charge un releveCaisse à partir de son id
        /// </summary>
        /// <param name="releveId">l'id du releveCaisse à afficher</param>
        /// <param name="dossierId">l'id du dossier</param>
        /// <param name="domaineId">l'id du domaine</param>
        /// <returns>un objet releveCaisse</returns>
        BusinessResult<ReleveCaisse> ChargerReleveParId(Guid releveId, Guid dossierId, int domaineId);

        /// <summary>
        /// Charge la liste des releves selon le filtre donné en paramètre
        /// The    <see cref="ReleveCaisse" />  au niveau ReleveEtat et ReleveEntete.
        /// The    <see cref="ReleveVenteCaisse" /> au niveau ReleveEtat et ReleveEntete.
        /// The    <see cref="ReleveReglementCaisse" /> au niveau ReleveEtat et ReleveEntete.
        /// The    <see cref="CreditClientCaisse" /> au niveau Releve.
        /// The    <see cref="MouvementCreditCaisse" /> au niveau Releve.
        /// The    <see cref="ReleveCommentaire" /> au niveau ReleveEntete.
        /// </summary>
        /// <param name="filtreRechercheReleveCaisse">Le filtre des conditions de recherches</param>
        /// <param name="domaineId">Le domaine</param>
        /// <param name="niveauContenu">Le niveau de contenu souhaité</param>
        /// <param name="nombreReleveMaximum">Le nombre de releve maximum que l'on souhaite charger</param>
        /// <param name="avecGestionRegleCalendrier">Si l'on souhaite appliquer la gestion de la règle calendrier</param>
        /// <returns>La liste des relevés</returns>
        BusinessResult<IList<ReleveCaisse>> ChargerListeReleve(FiltreRechercheReleveCaisse filtreRechercheReleveCaisse, int domaineId, NiveauContenuReleveCaisse niveauContenu, int? nombreReleveMaximum, bool avecGestionRegleCalendrier);

        /// <summary>
        /// Ajoute un releveCaisse
        /// </summary>
        /// <param name="releveCaisseCourant">le releveCaisse à ajouter</param>
        /// <returns>Enregistrement sans erreur ou erreur</returns>
        BusinessResult AjouterReleve(ReleveCaisse releveCaisseCourant);

        /// <summary>
        /// Comptabiliser les releveCaisses d'une liste
        /// </summary>
        /// <param name="listeReleveCaisseParam">Liste des releveCaisses à comptabiliser</param>
        /// <param name="domaineId">Le domaine</param>
        /// <param name="codeCollaString">LE code collaborateur</param>
        /// <returns>le résultat de la comptabilisation</returns>
        BusinessResult<RetourComptabilisationReleveCaisse> ComptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId, string codeCollaString);

        /// <summary>
        /// Décomptabiliser la liste des releveCaisses
        /// </summary>
        /// <param name="listeReleveCaisseParam">la liste des releveCaisses à décomptabiliser</param>
        /// <param name="domaineId">Le domaine</param>
        /// <returns>le résultat de la décomptabilisation</returns>
        BusinessResult<RetourComptabilisationReleveCaisse> DecomptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId);

        /// <summary>
        /// Enregsitrer la reprise du releveCaisse précédant ou non
        /// </summary>
        /// <param name="releveCaisseId">l'Id du relevéCaisse</param>
        /// <param name="domaineId">Le domaine</param>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="caisseId">l'Id de la Caisse</param>
        /// <param name="repriseRelevePrec">prendre toute la donnée du releveCaisse précédant ?</param>
        /// <returns>le résultat de l'opération</returns>
        BusinessResult EnregistrerRepriseRelevePrecedant(Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, bool repriseRelevePrec);

        /// <summary>
        /// Enregistrer le releveCaisse
        /// </summary>
        /// <param name="releveCaisseCourant">le releveCaisse à enregistrer</param>
        /// <param name="niveauEnregistrement">le niveau d'enregistrement souhaitée</param>
        /// <returns>Retourne si l'enregistrement s'est bien passé</returns>
        BusinessResult EnregistrerReleve(ReleveCaisse releveCaisseCourant, NiveauContenuReleveCaisse niveauEnregistrement);

        #endregion

        #region Methodes modeReglementReleve

        /// <summary>
        /// Initialiser les modes de règlement au releveCaisse courant
        /// </summary>
        /// <param name="dossierId">l'id du dossier</param>
        /// <param name="caisseId">l'id de la caisse</param>
        /// <param name="domaineId">l'id du domaine</param>
        /// <returns>Retourne si l'initialisation s'est bien passé</returns>
        BusinessResult InitialiseModeReglementCaisseSurReleve(Guid dossierId, Guid caisseId, int domaineId);

        /// <summary>
        /// Contrôler le montant saisi puis enregistrer la liste des reglements d'un releveCaisse
        /// </summary>
        /// <param name="listeReglement">la liste des reglements à enregistrer</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisseId">Identifiant de la caisse</param>
        /// <param name="releveCaisseId">l'Id du releveCaisse contenant la liste des reglements</param>
        /// <param name="domaineId">Le domaine</param>
        /// <param name="estControleComplet">Vrai si le contrôle du relevé est demandé dans sa totalité</param>
        /// <param name="estCreditSimplifie">Vrai si le mode de crédit client est simplifie</param>
        /// <param name="ecart">L'écart de caisse si il existe</param>
        /// <param name="justificatifEcart">Le justificatif pour l'écart de caisse</param>
        /// <returns>retourne si l'enregistrement s'est bien passé</returns>
        BusinessResult EnregistrerListeReleveReglement(IList<ReleveReglementCaisse> listeReglement, Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId, bool estControleComplet, bool estCreditSimplifie, decimal? ecart, string justificatifEcart);

        /// <summary>
        /// Charger la liste des releveReglement
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisseId">Identifiant de la caisse</param>
        /// <param name="releveCaisseId">Identifiant du releveCaisse</param>
        /// <param name="domaineId">domaine</param>
        /// <returns>la liste de releveReglement associé</returns>
        BusinessResult<IList<ReleveReglementCaisse>> ChargerListeReleveReglement(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId);

        #endregion

        #region Methode stockCaisse

        /// <summary>
        /// Enregistre le Stock de caisse d'un releveCaisse et de son releveCaisse Suivant
        /// </summary>
        /// <param name="listeStockCaisse">la liste des stocks de caisse à enregistrer</param>
        /// <param name="releveCaisseId">l'Id du releveCaisse de départ afin d'appliquer la règle métier sur le stock initial</param>
        /// <param name="domaineId">l'Id du domaine</param>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="caisseId">l'Id de la caisse</param>
        /// <param name="dateReleve">la date du releveCaisse en cours</param>
        /// <param name="repriseRelevePrec">true si l'on reprend le releveCaisse précédant</param>
        /// <returns>retourne si l'enregistrement s'est bien passé</returns>
        BusinessResult EnregistrerListeStockCaisse(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, bool? repriseRelevePrec);

        /// <summary>
        /// Enregistre les stocks de caisse et la transaction initiale
        /// </summary>
        /// <param name="listeStockCaisse">la liste des stocks de caisse à enregistrer</param>
        /// <param name="releveCaisseId">l'Id du releveCaisse de départ afin d'appliquer la règle métier sur le stock initial</param>
        /// <param name="domaineId">l'Id du domaine</param>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="caisseId">l'Id de la caisse</param>
        /// <param name="dateReleve">la date du releveCaisse en cours</param>
        /// <param name="repriseRelevePrec">true si l'on reprend le releveCaisse précédant</param>
        /// <param name="transaction">La transaction à enregistrer</param>
        /// <param name="releveCaisseDestinationId">L'identifiant du relevé destination de la transaction</param>
        /// <param name="estEnregistrementStock">Vrai si il faut enregistrer les stocks</param>
        /// <param name="estEnregistrementTransaction">Vrai si il faut enregistrer la transaction</param>
        /// <returns>retourne si l'enregistrement s'est bien passé</returns>
        BusinessResult EnregistrerListeStockCaisseEtTransaction(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, bool? repriseRelevePrec, TransactionCaisse transaction, Guid releveCaisseDestinationId, bool estEnregistrementStock, bool estEnregistrementTransaction);

        /// <summary>
        /// Charger la liste des stocks de caisse d'un releveCaisse
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="releveCaisseId">Identifiant du relevé de caisse concerné</param>
        /// <param name="caisseId">Identifiant de la caisse concernée</param>
        /// <param name="domaineId">Le domaone</param>
        /// <param name="typeStock">Le type du stock que l'on souhatie charger</param>
        /// <param name="dateReleve">La date du relevé</param>
        /// <returns>Une liste de stock de caisse</returns>
        BusinessResult<IList<StockCaisse>> ChargerListeStockCaisse(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId, TypeStock typeStock, DateTime? dateReleve);

        #endregion

        #region Methode releveVenteCaisse

        /// <summary>
        /// Charge la liste des ventes d'un relevecaisse d'une categorie
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="releveCaisseId">id du releveCaisse</param>
        /// <param name="categorieVenteId">id de la categorie</param>
        /// <param name="domaineId">le domaine</param>
        /// <returns>la liste des ventes associées</returns>
        BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVenteAvecCategorieVente(Guid dossierId, Guid? releveCaisseId, Guid? categorieVenteId, int domaineId);

        /// <summary>
        /// Charge la liste des ventes d'un relevecaisse
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="releveCaisseId">id du releveCaisse</param>
        /// <param name="domaineId">le domaine</param>
        /// <returns>la liste des ventes associées</returns>
        BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVente(Guid dossierId, Guid releveCaisseId, int domaineId);

        /// <summary>
        /// Enregistrer la liste des ReleveVenteCaisse
        /// </summary>
        /// <param name="listeAjoutReleveVente">liste des ReleveVenteCaisse à ajouter</param>
        /// <param name="listeModificationReleveVente">liste des ReleveVenteCaisse à modifier</param>
        /// <param name="releveCaisseId">l'Id du releveCaisse où s'applique les ventes</param>
        /// <param name="dossierId">Identifiant du releveCaisse</param>
        /// <param name="domaineId">Le domaine</param>
        /// <param name="caisseId">l'Id de la Caisse</param>
        /// <param name="nbClient">le nombre de client</param>
        /// <returns>le résultat de l'enregistrement</returns>
        BusinessResult EnregistrerListeReleveVente(IList<ReleveVenteCaisse> listeAjoutReleveVente, IList<ReleveVenteCaisse> listeModificationReleveVente, Guid releveCaisseId, Guid dossierId, int domaineId, Guid caisseId, int? nbClient);

        /// <summary>
        /// Charger le montant total d'un releveCaisse à partir de ses ventes
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="releveId">l'Id du releveCaisse dont on veut le montant</param>
        /// <param name="domaineId">Le domaine</param>
        /// <returns>le montant total des ventes du releveCaisse</returns>
        BusinessResult<decimal> ChargerMontantVente(Guid dossierId, Guid releveId, int domaineId);
        #endregion

        #region Methode Creditclientcaisse

        /// <summary>
        /// Enregistrer la liste des crédits clients
        /// </summary>
        /// <param name="listeAjout">Liste des ajouts</param>
        /// <param name="listeModif">Liste des modifications</param>
        /// <param name="listeSuppr">Liste des suppressions</param>
        /// <param name="dateReleveCourant">Date du relevé courant</param>
        /// <returns>Le résultat de l'opération</returns>
        BusinessResult EnregistrerListeCreditClient(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant);

        /// <summary>
        /// Ramener la liste des crédits clients en fonction des paramètres donnés
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dateReleveCourant">Date de relevé courant</param>
        /// <param name="releveCaisseId">Identifiant du relevé consulté</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="niveauContenuCredit">Niveau de contenu des crédits clients souhaité</param>
        /// <returns>Liste de crédits clients</returns>
        BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClient(Guid dossierId, DateTime? dateReleveCourant, Guid releveCaisseId, int domaineId, NiveauContenuCredit niveauContenuCredit);

        /// <summary>
        /// Charger le montant du mouvement d'un relevéCaisse
        /// </summary>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="releveId">l'Id du releveCaisse</param>
        /// <param name="domaineId">l'Id du domaine</param>
        /// <returns>Le montant total des mouvements d'un relevé</returns>
        BusinessResult<MouvementCreditCaisse> ChargerSommeMouvementParReleve(Guid dossierId, Guid releveId, int domaineId);

        /// <summary>
        /// Charger la liste des credits à partir de l'id de leurs mouvements de crédits
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeCreditId">la liste des id des credits</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>la liste des credits</returns>
        BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClientParId(Guid dossierId, IEnumerable<Guid> listeCreditId, int domaineId);
        #endregion

        #region Methode TransactionCaisse
        /// <summary>
        /// Enregistrer une transaction
        /// </summary>
        /// <param name="transaction">l'objet à enregistrer</param>
        /// <param name="releveCaisseDestinationId">Identifiant du relevé destination</param>
        /// <returns>le résultat de l'enregistrement</returns>
        BusinessResult EnregistrerTransaction(TransactionCaisse transaction, Guid releveCaisseDestinationId);

        /// <summary>
        /// Charger le relevé d'une caisse associé à l'id d'un mode de règlement
        /// </summary>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="domaineId">Lé domaine</param>
        /// <param name="caisseId">l'Id de la caisse</param>
        /// <param name="releveCaisseId">l'Id du releveCaisse</param>
        /// <param name="modeReglementId">l'Id du mode de règlement</param>
        /// <param name="caisseDestinationId">le relevé destination que l'on souhaite</param>
        /// <param name="releveCaisseDestinationId">l'Id du relevé destination</param>
        /// <param name="avecMontantAvantTransaction">Vrai si on charge le contenu du relevé avant l'application des transactions</param>
        /// <returns>la transaction associée</returns>
        BusinessResult<TransactionCaisse> ChargerTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, Guid modeReglementId, Guid caisseDestinationId, Guid releveCaisseDestinationId, bool? avecMontantAvantTransaction);

        /// <summary>
        /// Renvoit la liste des transactions en fonction des paramètres
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="caisseId">Identifiant de la caisse source</param>
        /// <param name="releveCaisseId">Identifiant du relevé source</param>
        /// <param name="typeTransaction">Type de transaction souhaité</param>
        /// <returns>La liste de transactions</returns>
        BusinessResult<List<TransactionCaisse>> ChargerListeTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, TypeTransaction? typeTransaction);
        #endregion

        #region Methode releveDepenseApportSortie
        /// <summary>
        /// Enregistrer une entité releve depense apport sortie
        /// </summary>
        /// <param name="listeAjout">liste des ReleveDepenseApportSortie à ajouter</param>
        /// <param name="listeModif">liste des ReleveDepenseApportSortie à modifier</param>
        /// <param name="listeSuppr">liste des ReleveDepenseApportSortie à supprimer</param>
        /// <param name="releveCaisseId">l'Id du releveCaisse où s'applique les ventes</param>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="domaineId">le domaine</param>
        /// <returns>Retourne si l'enregistrement s'est bien passé</returns>
        BusinessResult EnregistrerReleveDepenseApportSortie(IList<ReleveDepenseApportSortie> listeAjout, IList<ReleveDepenseApportSortie> listeModif, IList<ReleveDepenseApportSortie> listeSuppr, Guid dossierId, Guid releveCaisseId, int domaineId);

        /// <summary>
        /// Charger la liste des releveDepenseApportSortie
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="releveCaisseId">Identifiant du relevé</param>
        /// <param name="caisseId">Identifiant de la caisse</param>
        /// <param name="domaineId">le domaine</param>
        /// <returns>Retourne la liste des releveDepenseApportSortie</returns>
        BusinessResult<IList<ReleveDepenseApportSortie>> ChargerListeReleveDepenseApportSortie(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId);
        #endregion

        #region Methode depotfondcaisse
        /// <summary>
        /// Charger la liste des depotFondCaisse
        /// </summary>
        /// <param name="releveCaisseId">Identifiant du relevé</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisseId">la caisse en cours d'utilisation</param>
        /// <param name="domaineId">le domaine</param>
        /// <returns>retourne un objet depotFondCaisse</returns>
        BusinessResult<IList<DepotFondCaisse>> ChargerListeDepotFondCaisse(Guid releveCaisseId, Guid dossierId, Guid caisseId, int domaineId);

        /// <summary>
        /// Enregistrer la liste des entité depotFondCaisse
        /// </summary>
        /// <param name="listeDepotFondCaisse">la liste des depots de fond de la caisse</param>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="releveCaisseId">l'Id du releveCaisse</param>
        /// <param name="domaineId">l'Id du domaine</param>
        /// <param name="dateReleve">la date du releveCaisse</param>
        /// <returns>Retourne si l'enregistrement s'est bien passé</returns>
        BusinessResult EnregistrerListeDepotFondCaisse(IList<DepotFondCaisse> listeDepotFondCaisse, Guid dossierId, Guid releveCaisseId, int domaineId, DateTime dateReleve);
        #endregion
    }
}

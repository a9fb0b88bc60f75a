using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using System.Collections.Generic;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Business rules for cash and safe statements: checks, totals, carrying figures over between
    /// consecutive statements, credits, transactions and exchange rates. Many members return void
    /// and change the statement passed in, so callers must reuse that same object afterwards.
    /// </summary>
    public interface IReleveCaisseRules
    {

        #region Methode calcul/transfert relevecaisse
        /// <summary>
        /// Calcul du total des Crédits/remboursement/avances sur le releveCaisse
        /// </summary>
        /// <param name="releveCourant">le releveCaisse en cours de traitement</param>
        void CalculTotalCreditRemboursementAvance(ReleveCaisse releveCourant, bool? estDetailCreditActif);

        /// <summary>
        /// La liste des relevés sélectionnés à comptabiliser doit contenir un relevé antérieur au plus récent des relevés en cours de saisie
        /// </summary>
        /// <returns>le résultat de la règle métier</returns>
        BusinessResult VerifierReleveAnterieurEnCoursSaisieComptabilisation(IList<ReleveCaisse> listeReleveEnCoursSaisie, IList<ReleveCaisse> listeReleveAComptabiliser);

        /// <summary>
        /// vérifier si le relevé est en cours de saisie
        /// </summary>
        /// <param name="releveCaisse">le releveCaisse courant</param>
        /// <returns>le résultat de l'opération</returns>
        BusinessResult VerifierReleveEnCoursSaisie(ReleveCaisse releveCaisse);

        /// <summary>
        /// Contrôle que la date de début soit antérieure à la date de fin
        /// </summary>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <returns>le résultat du contrôle</returns>
        BusinessResult ControleCoherenceDate(DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Initialise le fond initial d'un releveCaisse à partir des fondFinals du release précédant ou non.
        /// Initialise le fondFinal des modes de reglements à 0.
        /// Initialise aussi les stocks initial et finals à partir de caisse
        /// </summary>
        /// <param name="repriseRelevePrec">Vrai si c'est une reprise de relevé précédent</param>
        /// <param name="releveCourant">le releveCaisse courant</param>
        /// <param name="listeStockCaisseInitialise">La liste des stocks de caisse initialisés</param>
        /// <param name="listeModeReglement">La liste des mode de règlements</param>
        void InitialiseInformationReleve(bool repriseRelevePrec, ReleveCaisse releveCourant, IList<StockCaisse> listeStockCaisseInitialise, IList<ModeReglementCaisse> listeModeReglement);

        /// <summary>
        /// controler si le relevé du coffre est bien passé en DECOMPTABILISE si le relevé coffre à une caisse associé
        /// </summary>
        /// <param name="releveCourant">le releveCaisse concerné</param>
        /// <returns>le résultat de l'opération</returns>
        BusinessResult CtrlReleveCoffreAssocie(ReleveCaisse releveCourant);

        /// <summary>
        /// Vérifier si la relevé précédant est postérieur à la date du relevé courant
        /// </summary>
        /// <param name="dateRelevePrecedant">la date du releveCaisse precedant</param>
        /// <param name="dateReleveCourant">la date du releveCaisse courant</param>
        /// <returns>le résultat de l'opération</returns>
        BusinessResult VerifieChronologieReleve(DateTime? dateRelevePrecedant, DateTime dateReleveCourant);

        /// <summary>
        /// Vérifier si le coffre associé à une caisse est en cours de saisie
        /// </summary>
        /// <param name="releveCoffre">le releveCaisse concerné</param>
        /// <returns>le résultat de l'opération</returns>
        BusinessResult VerifieCoffreEnCoursSaisie(ReleveCaisse releveCoffre);

        /// <summary>
        /// Vérifier l'état du(es) relevé(s) précédant(s)
        /// </summary>
        /// <param name="listRelevePrecedant">liste des relevés précendants</param>
        /// <returns>le résultat de l'opération</returns>
        BusinessResult VerifieEtatReleveCaissePrecedant(IEnumerable<ReleveCaisse> listRelevePrecedant);

        /// <summary>
        /// Checks that the number of statements loaded stays within the maximum the caller allows.
        /// </summary>
        BusinessResult ControleNombreReleves(int nombreReleveCharger, int nombreReleveMaximum);

        /// <param name="releveCourantEnBase">le releveCaisse que l'on souhaite controler</param>
        /// <returns>le résultat de l'opération</returns>
        BusinessResult VerifValideCaissierReleve(ReleveCaisse releveCourantEnBase);

        /// <summary>
        /// Vérifier que le nombre de releveCaisse à décomptabiliser est > 1.
        /// </summary>
        /// <param name="brListeRelevesCaisse">Liste des RelevesCaisse nombre a controler</param>
        /// <returns>Retourne le resultat du controle effectué</returns>
        BusinessResult VerifNbRelevesADecomptabiliser(IList<ReleveCaisse> brListeRelevesCaisse);

        /// <summary>
        /// Vérifier que le nombre de releveCaisse à comptabiliser est > 1.
        /// </summary>
        /// <param name="brListeRelevesCaisse">Liste des RelevesCaisse nombre a controler</param>
        /// <returns>Retourne le resultat du controle effectué</returns>
        BusinessResult VerifNbRelevesAComptabiliser(IList<ReleveCaisse> brListeRelevesCaisse);

        /// <summary>
        /// Vérifier qu'il n'y a pas d'erreur dans le calcul du montant HT de la vente
        /// </summary>
        /// <param name="releveVente">le releveVente concerné</param>
        /// <returns>le résultat de l'opération</returns>
        BusinessResult VerifMontantHt(ReleveVenteCaisse releveVente);

        /// <summary>
        /// Calcul le chiffre d'affaire HT en ajoutant les vente HT de la caisse + fond de caisse initial - fond de caisse final
        /// Le chiffre d'affaire HT est défini en fonction de la caisse (la caisse possède ou non la gestion du stock et du fond de caisse)
        /// </summary>
        /// <param name="releveCaisse">le releveCaisse concerné</param>
        /// <returns>le résultat de l'opération</returns>
        BusinessResult CalculChiffreAffaire(ReleveCaisse releveCaisse);

        /// <summary>
        /// Calcul le panier moyen en faisant le chiffre d'affaire HT/le nombre de ventes
        /// </summary>
        /// <param name="releveCaisse">le releveCaisse à updater</param>
        void CalculPanierMoyen(ReleveCaisse releveCaisse);

        /// <summary>
        /// Checks the statements loaded against those requested for posting. Its findings go into
        /// the given dictionary, keyed by statement id and holding a message, so the caller must
        /// pass a dictionary it can write to.
        /// </summary>
        void VerifieChargementListeReleveAComptabiliser(IList<ReleveCaisse> listeReleveCaisse, IList<ReleveCaisse> listeReleveCharger, Dictionary<Guid, string> comptalisteReleve);

        /// <summary>
        /// Checks that the given statement is still being entered before it is changed.
        /// </summary>
        BusinessResult VerifierEnCoursSaisieReleve(ReleveCaisse releveCourant);

        /// <summary>
        /// Mettre à jour l'ensemble des informations au relevé donné un fois l'enregistrement du relevé courant
        /// </summary>
        /// <param name="listeReleveCaisseATraiter">La liste des relevés à traiter</param>
        /// <param name="releveCaisseCourant">Le relevé courant</param>
        /// <param name="listeModeReglementATraiter">La liste des mode de règlement à traiter</param>
        /// <param name="estEnregistrementStockFinal">Vrai si on met à jour les informations à l'enregistrement du stock final</param>
        /// <returns>Le relevé de caisse à enregistrer</returns>
        BusinessResult<IList<ReleveCaisse>> MiseAJourElementCalculEnregistrementListeReleve(IList<ReleveCaisse> listeReleveCaisseATraiter, ReleveCaisse releveCaisseCourant, IEnumerable<Guid> listeModeReglementATraiter, bool estEnregistrementStockFinal);

        /// <summary>
        /// Recalcule le nouvel écart de caisse à partir de l'encaissement théorique
        /// </summary>
        /// <param name="releveCaisse">Releve caisse à recalculer</param>
        void CalculNouvelEcart(ReleveCaisse releveCaisse);

        /// <summary>
        /// Met à jour les informations d'un relevé lorsque l'on sort du mode de saisie
        /// </summary>
        /// <param name="releveCaisse">le relevé sur lequel on va modifier les informations</param>
        void ModifieInformationReleveEnregistrement(ReleveCaisse releveCaisse);

        /// <summary>
        /// Contrôler qu'on ne traite pas un relevé caisse associé et Lettré de la vu de consultation
        /// </summary>
        /// <param name="releveCaisse">Relevé de caisse a controler</param>
        BusinessResult CtrlEtatReleveAvantTraitement(ReleveCaisse releveCaisse);
        
        /// <summary>
        /// Sets the default expense, contribution and withdrawal categories of a statement from its
        /// register and safe. The lists and the statement are changed in place.
        /// </summary>
        void InitialiserCategorieParDefaut(IList<CategorieGeneraleCaisse> listeCategorie, ReleveCaisse releveCaisse, Caisse caisseCourante, Coffre coffreCourant);

        /// <summary>
        /// Calcul du fond final
        /// </summary>
        /// <param name="releveCaisse">le releveCaisse courant</param>
        void CalculSommeFondFinal(ReleveCaisse releveCaisse);

        /// <summary>
        /// Calcul si un ensemble de releveCaisse en cours de saisie est validable
        /// </summary>
        /// <param name="listeReleveEnCoursSaisie">l'ensemble des releveCaisse en cours de saisie</param>
        /// <param name="releveCourant">le releveCaisse courant en cours de saisie</param>
        /// <param name="modeApplicationRegleReleve">Vrai si la règle de releve est applicable</param>
        void EstReleveValidable(IEnumerable<ReleveCaisse> listeReleveEnCoursSaisie, ReleveCaisse releveCourant, ModeApplicationRegleReleve? modeApplicationRegleReleve);

        /// <summary>
        /// Determine si le relevé est en cours de saisie ou non
        /// </summary>
        /// <param name="listeReleve">la liste des relevés de caisse</param>
        /// <param name="releveCourant">le releveCaisse courant</param>
        void GestionRegleCalendrier(IList<ReleveCaisse> listeReleve, ReleveCaisse releveCourant);

        /// <summary>
        /// méthode pour charger le releveCaisse précédent
        /// </summary>
        /// <param name="listeReleve">Liste des ReleveCaisse</param>
        /// <param name="dateDebut">la date du releveCaisse de départ</param>
        /// <returns>le releveCaisse precédant</returns>
        ReleveCaisse ChargerRelevePrecedent(IList<ReleveCaisse> listeReleve, DateTime? dateDebut);

        /// <summary>
        /// Méthode pour charger le premier releveCaisse
        /// </summary>
        /// <param name="listeReleve">Liste des ReleveCaisse</param>
        /// <param name="dateFin">la date du releveCaisse de départ</param>
        /// <returns>le premier releveCaisse précédant</returns>
        ReleveCaisse PremierReleveSuivantDateFin(IList<ReleveCaisse> listeReleve, DateTime? dateFin);

        /// <summary>
        /// controler la cohérence du releveCaisse avant validation
        /// </summary>
        /// <param name="releveCaisseCourant">le releveCaisse courant</param>
        /// <returns>le résultat du contrôle</returns>
        BusinessResult ControleCoherenceReleveAvantValidation(ReleveCaisse releveCaisseCourant);

        /// <summary>
        /// Calcul de la synthèse d'un relevé caisse (affichage)
        /// </summary>
        /// <param name="releveCaisse">Relevé de caisse sur lequel on calcul la synthèse</param>
        /// <param name="estCreditDetaille">Vrai si on calcul la partie où les crédits sont détaillés</param>
        void SynthetiserReleve(ReleveCaisse releveCaisse, bool estCreditDetaille);

        /// <summary>
        /// Efface les données du releveCaisse ainsi que les listes sous jacentes
        /// </summary>
        /// <param name="releveCourantEnBase">le releveCaisse courant</param>
        void EffacerDonneeReleve(ReleveCaisse releveCourantEnBase);

        /// <summary>
        /// Enregistrer une liste de mouvements
        /// </summary>
        /// <param name="dossierId">d'Id du dossier</param>
        /// <param name="domaineId">Domaine</param>
        /// <param name="listeMouvement">liste des mouvements</param>
        BusinessResult EnregistrerListeMouvement(Guid dossierId, int domaineId, List<MouvementCreditCaisse> listeMouvement);

        /// <summary>
        /// Contrôle si dans la liste de relevé donnée en paramètre, aucun ne l'est après un relevé comptabilisé
        /// </summary>
        /// <param name="listeReleveCaisse">Liste des relevés à contrôler</param>
        /// <returns>Le résultat du contrôle</returns>
        BusinessResult VerifierRelevePosterieur(IList<ReleveCaisse> listeReleveCaisse);

        /// <summary>
        /// Contrôle si dans la liste de relevés donnée en paramètre, il y a des relevés de caisse associé
        /// </summary>
        /// <param name="listeReleveCaisse">Liste des relevés à contrôler</param>
        /// <returns>Le résultat du contrôle</returns>
        BusinessResult VerifierReleveCaisseAssocie(IList<ReleveCaisse> listeReleveCaisse);

        /// <summary>
        /// Contrôle la cohérence d'un relevé de caisse
        /// </summary>
        /// <param name="encaissementTheorique">Encaissement théorique</param>
        /// <param name="releveCaisse">Relevé de caisse à contrôler</param>
        /// <param name="estCreditSimplifie">Vrai si cela a été demandé : seul le total des mode de règlement est pris en compte sans prendre en compte ventes</param>
        /// <param name="estErreur">Y a-t-il une erreur sur le json</param>
        /// <returns>Le résultat du contrôle</returns>
        BusinessResult ControleCoherenceCaisse(decimal encaissementTheorique, ReleveCaisse releveCaisse, bool estCreditSimplifie, bool estErreur);

        /// <summary>
        /// Records the exchange rate for one statement payment line at the statement date. There
        /// are overloads for the payment, stock and deposit lines.
        /// </summary>
        BusinessResult EnregistrerTauxChange(ReleveReglementCaisse releveReglementCaisse, DateTime dateReleve);

        /// <summary>
        /// Vérifier que la somme des règlements théorique correspond bien à la somme des ventes diminué des dépôts de fond
        /// </summary>
        /// <param name="listeReglement">La liste des règlements donnée lors de l'enregistrement des règlements du relevé</param>
        /// <param name="releveCourant">le relevé de caisse en cours de saisie</param>
        /// <returns>la somme des règlement théorique</returns>
        decimal SommeReglementTheorique(IList<ReleveReglementCaisse> listeReglement, ReleveCaisse releveCourant);
        
        /// <summary>
        /// Works out the theoretical fund of each payment line to be created for the current
        /// statement, and fills the given list with them.
        /// </summary>
        void CalculerListeFondTheoriqueReglementACreer(ReleveCaisse releveCourant, IList<ReleveReglementCaisse> listeReleveReglement);

        /// <summary>
        /// Records the exchange rate for a stock line at the statement date.
        /// </summary>
        BusinessResult EnregistrerTauxChange(StockCaisse stockCaisse, DateTime dateReleve);

        /// <summary>
        /// Records whether the figures of the previous statement are carried into this one.
        /// </summary>
        BusinessResult EnregistrerRepriseRelevePrecedant(Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, bool repriseRelevePrec);

        /// <summary>
        /// Charger le stock initial en fonction de ce stock final
        /// stockFinal = stock initial + transactions net
        /// </summary>
        /// <param name="listeStockCaisses">Liste des stocks initialwsàB charger</param>
        /// <param name="listeStockCaisseFinaux">La liste des stocks finaux</param>
        IList<StockCaisse> InitialiseStockInitial(IList<StockCaisse> listeStockCaisses, IList<StockCaisse> listeStockCaisseFinaux);
        /// <summary>
        /// Computes the amounts of each sales line and returns the lines that were computed.
        /// </summary>
        IEnumerable<ReleveVenteCaisse> CalculMontantReleveVente(IEnumerable<ReleveVenteCaisse> listeReleveVenteCaisses);

        /// <summary>
        /// Calculer le montantRelevé du credit à partir de sa liste de mouvement
        /// </summary>
        /// <param name="credit">Credit</param>
        /// <param name="listeMouvement">La liste des mouvements</param>
        void CalculCreditClientCaisse(CreditClientCaisse credit, IList<MouvementCreditCaisse> listeMouvement);

        /// <summary>
        /// Contrôle si le montant total de crédit est à 0
        /// </summary>
        /// <returns>Le résultat de l'opération</returns>
        BusinessResult ControleMontantTotalCredit(decimal? montantTotal);

        /// <summary>
        /// Contrôler l'existance de mouvements postérieurs au relevé courant
        /// </summary>
        /// <param name="listeMouvement">Liste des mouvements à contrôler</param>
        /// <returns>Le résultat du contrôle</returns>
        BusinessResult ControlerExistanceMouvementPosterieur(List<MouvementCreditCaisse> listeMouvement);

        /// <summary>
        /// Contrôler l'existance de mouvements pour le crédit
        /// </summary>
        /// <param name="listeMouvement">Liste des mouvements à contrôler</param>
        /// <returns>Le résultat du contrôle</returns>
        BusinessResult ControlerExistanceMouvements(List<MouvementCreditCaisse> listeMouvement);

        /// <summary>
        /// Contrôler l'intégrité du tiers et de la devise avant l'enregistrement/chargement de crédits déjà enregistrés
        /// </summary>
        /// <param name="credit">Credit à contrôler</param>
        /// <returns>Le résultat du contrôle</returns>
        BusinessResult ControlerMontantRemboursement(CreditClientCaisse credit);

        /// <summary>
        /// Calcul des montants de la nouvelle ligne de crédit
        /// </summary>
        /// <param name="credit">La ligne de crédit</param>
        void CalculMontantNouveauCredit(CreditClientCaisse credit);

        /// <summary>
        /// Recalculer les montants de la ligne de crédit
        /// </summary>
        /// <param name="creditClient">Crédit client</param>
        /// <param name="releveCaisseId">Identifiant du relevé concerné</param>
        /// <param name="listeMouvement">La liste des mouvement</param>
        void CalculerMontantCreditDateReleve(CreditClientCaisse creditClient, Guid releveCaisseId, IList<MouvementCreditCaisse> listeMouvement);

        /// <summary>
        /// Checks that a transaction between a register and its destination is consistent before it
        /// is saved.
        /// </summary>
        BusinessResult VerifierCoherenceTransaction(TransactionCaisse transaction);

        /// <summary>
        /// Controler le montant saisi pour la nouvelle transaction
        /// </summary>
        /// <param name="nouvelleTransaction">La nouvelle transaction à contrôler</param>
        /// <param name="contenuAvantApport">Lié au EcartCaisse</param>
        /// <returns>Le résultat du contrôle</returns>
        BusinessResult ControlerMontantTransaction(decimal? nouvelleTransaction, decimal? contenuAvantApport);

        /// <summary>
        /// Recalculer le montant du stock suite à l'ajout/modification/suppression d'une transaction
        /// </summary>
        /// <param name="stock">Le stock de transaction à mettre à jour</param>
        /// <param name="ancienneTransaction">Le montant de l'ancienne transaction</param>
        /// <param name="nouvelleTransaction">Le montant saisi pour la nouvelle transaction</param>
        void CalculerNouveauStockFinal(StockCaisse stock, decimal? ancienneTransaction, decimal? nouvelleTransaction);

        /// <summary>
        /// Checks that a final stock exists before a transaction changes it.
        /// </summary>
        BusinessResult ControlerExistanceStockFinal(StockCaisse stock);

        /// <summary>
        /// Checks that the excluding-tax, including-tax and VAT amounts of a movement agree with
        /// one another.
        /// </summary>
        BusinessResult ControlerCoherenceMouvement(decimal? montantHT, decimal? montanntTTC, decimal? montantTVA);

        /// <summary>
        /// Records the exchange rate for a fund deposit at the statement date.
        /// </summary>
        BusinessResult EnregistrerTauxChange(DepotFondCaisse depotFondCaisse, DateTime dateReleve);

        /// <summary>
        /// Checks that the payment method of a deposit is enabled on the safe.
        /// </summary>
        BusinessResult VerifierModeReglementActiveCoffre(IList<ModeReglementCaisse> listeModeReglement, DepotFondCaisse depot);

        /// <summary>
        /// Checks a safe statement before it is processed.
        /// </summary>
        BusinessResult ControlerReleveCoffre(ReleveCaisse releve);
        #endregion
    }
}

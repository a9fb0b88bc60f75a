using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.RelevesBancaires
{
    /// <summary>
    /// CoordonnéesComptePlateforme
    /// </summary>
    public class ComptePlateforme
    {
        /// <summary>
        /// Identifiant du compte présent dans Budget Insight
        /// </summary>
        public int CompteIdBudgetInsight { get; set; }

        /// <summary>
        /// Code BIC associé au compte
        /// </summary>
        public string CodeBic { get; set; }

        /// <summary>
        /// IBAN chiffré du compte
        /// </summary>
        public string Iban { get; set; }

        /// <summary>
        /// Numéro du compte en clair
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Solde du compte
        /// </summary>
        public double Solde { get; set; }

        /// <summary>
        /// Monnaie du compte
        /// </summary>
        public string Monnaie { get; set; }

        /// <summary>
        /// Date de suppression du compte. La date sur DossierPlateforme prédomine sur la date de suppression du compte concerné.
        /// </summary>
        public DateTime? DateSuppression { get; set; }

        /// <summary>
        /// Date de début de transfert du compte
        /// </summary>
        public DateTime? DateDebutTranfert { get; set; }

        /// <summary>
        /// Date de fin de transfert du compte
        /// </summary>
        public DateTime? DateFinTransfert { get; set; }

        /// <summary>
        /// Date de la dernière mise à jour du compte
        /// </summary>
        public DateTime? DateDerniereMaj { get; set; }

        /// <summary>
        /// Liste des opérations bancaires
        /// </summary>
        public List<OperationPlateforme> OperationBancaires { get; set; }
    }

    /// <summary>
    /// Connexion Budget Insight
    /// </summary>
    public class ConnexionBI
    {
        /// <summary>
        /// Identifiant de la connexion présente dans Budget Insight
        /// </summary>
        public int ConnectionIdBudgetInsight { get; set; }

        /// <summary>
        /// Identifiant de la banque pour Budget Insight
        /// </summary>
        public int BanqueIdBudgetInsight { get; set; }

        /// <summary>
        /// Code de la banque
        /// </summary>
        public string CodeBanque { get; set; }

        /// <summary>
        /// Nom de la banque
        /// </summary>
        public string NomBanque { get; set; }

        /// <summary>
        /// Erreur
        /// </summary>
        public string Erreur { get; set; }

        /// <summary>
        /// Liste des comptes pour résultat de la requête
        /// </summary>
        public List<ComptePlateforme> ListeCompteRB { get; set; }

        /// <summary>
        /// Date de début transfert
        /// </summary>
        public DateTime DateDebutTransfert { get; set; }

        /// <summary>
        /// Date de fin de transfert
        /// </summary>
        public DateTime? DateFinTransfert { get; set; }
    }

    /// <summary>
    /// Opération bancaire
    /// </summary>
    public class OperationPlateforme
    {
        /// <summary>
        /// Identifiant l'opération Id bancaire présent dans Budget Insight
        /// </summary>
        public int OperationIdBudgetInsight { get; set; }

        /// <summary>
        /// Commission associée à l'opération bancaire 
        /// </summary>
        public double Commission { get; set; }

        /// <summary>
        /// Libellé de l'opération bancaire 
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Libellé simplifié de l'opération bancaire 
        /// </summary>
        public string LibelleSimplifie { get; set; }

        /// <summary>
        /// Montant de l'opération bancaire 
        /// </summary>
        public double Montant { get; set; }

        /// <summary>
        /// Type de l'opération bancaire
        /// </summary>
        public string TypeOperation { get; set; }
        /// <summary>
        /// Date de l'opération bancaire
        /// </summary>
        public DateTime DateOperation { get; set; }
    }

    /// <summary>
    /// Réponse d'obtension d'un token
    /// </summary>
    public class ReponseToken
    {
        /// <summary>
        /// Message
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Url webview de connexion
        /// </summary>
        public string UrlWebView { get; set; }
    }

    /// <summary>
    /// Réponse d'obtension d'une liste d'opération
    /// </summary>
    public class ReponseListeOperation
    {
        /// <summary>
        /// Message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Echange terminée
        /// </summary>
        public Guid EchangeId { get; set; }

        /// <summary>
        /// Liste les connexions
        /// </summary>
        public List<ConnexionBI> ListeConnexionBI { get; set; }
    }

    /// <summary>
    /// Résultat d'une demande de liste de comptes
    /// </summary>
    public class RetourListeCompte
    {
        /// <summary>
        /// Message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Renvoi true si le token se trouve dans BDD
        /// </summary>
        public bool ExisteTokenBI { get; set; }

        /// <summary>
        /// Liste des connexions
        /// </summary>
        public List<ConnexionBI> ListeConnexion { get; set; }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

    /// <summary>
    /// Interface de fourniture de données pour les RelevéBancaire, nécessaire au RelevéBancaireReco (pour obtenir certaines des données qui avant se trouvaient dans RelevéBancaire, et que RelevéBancaireReco doit pouvoir utiliser).
    /// </summary>
    public interface IFournisseurDonneesReleveBancaireReco
    {
        /// <summary>
        /// Initialiser un mouvement pour un relevé bancaire (peut faire la remise en forme des opérations (avec le numéro de compte, etc...) demandées dans le dossier).
        /// </summary>
        /// <param name="ecriture">L'écriture pour laquelle le mouvement doit être initialisé</param>
        /// <param name="nouveauMouvement">Le mouvement nouvellement créé, à initialiser</param>
        /// <param name="tailleNumeroCompte">La taille des numéros de compte du dossier courant</param>
        Lanlavik.Data.BusinessResult InitialiserMouvement(EcritureUI ecriture, MouvementUI nouveauMouvement, short tailleNumeroCompte);

        /// <summary>
        /// Récupérer la liste des libellés automatiques du dossier etalon
        /// provenant de l'api exposée côté client, avec en paramètre le domaine
        /// </summary>
        /// <param name="domaineId">domaine du dossier</param>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="contexteChargement">
        /// Les caractéristiques pour lesquelles les libellés auto seront récupérés ultérieurement.
        /// </param>
        /// <returns>Liste des libellés automatiques</returns>
        Lanlavik.Data.BusinessResult<List<LibelleAutomatique>> DonnerLibellesAutomatiquesDossierEtalon(int domaineId, Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto contexteChargement);

        /// <summary>
        /// Permet de récupérer les infos d'une compte à partir d'un id de compte
        /// </summary>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="exerciceId">l'Id de l'exercice</param>
        /// <param name="idCompte">id du compte</param>
        /// <returns> Un compte </returns>
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> DonnerCompteParId(Guid dossierId, Guid exerciceId, Guid idCompte);

        /// <summary>
        /// Permet de récupérer les comptes à partir d'un code d'un compte (gère la longueur des numéros de compte)
        /// </summary>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="exerciceId">l'Id de l'exercice</param>
        /// <param name="codeCompte">code du compte</param>
        /// <param name="tailleNoCompte">La taille des numéros de compte du dossier (0 si aucun formatage à réaliser).</param>
        /// <returns>Le compte trouvé</returns>
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> DonnerCompteParCode(
            Guid dossierId, Guid exerciceId, string codeCompte, short tailleNoCompte);

        /// <summary>
        /// Récupère une TVA à partir de son identifiant.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier où se trouve le référentiel de la TVA.</param>
        /// <param name="idTVA">L'identifiant de la TVA.</param>
        /// <returns>Une TVA.</returns>
        Lanlavik.Data.BusinessResult<TVA> DonnerTVAParId(Guid dossierId, Guid idTVA);

        /// <summary>
        /// Récupère le paramétrage de saisie de relevé bancaire d'un dossier, depuis le ClientPlateforme
        /// </summary>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <returns>un paramétrage de relevé bancaire</returns>
        Lanlavik.Data.BusinessResult<ParamSaisieReleveBancaire> DonnerParamSaisieReleveBancaire(Guid dossierId);

        /// <summary>
        /// Trouver la catégorie correspondant au critère donné en paramètre. Le comportement dépend aussi du paramétrage des corrélations dans le dossier.
        /// </summary>
        /// <param name="domaineId">Domaine auquel appartient le dossier courant</param>
        /// <param name="dossierId">Dossier sur lequel se fait la recherche de corrélation</param>
        /// <param name="critere">Critères dont on veut trouver la correspondance</param>
        /// <param name="utiliseCategorieDetectee">Dans le cas "Utiliser la catégorie de l'assistant", indiquer si on peut utiliser la catégorie détectée par l'assistant</param>
        /// <param name="rapatrieCategorieSiNecessaire">Indiquer true si on veut que la catégorie soit rapatriée sur le dossier s'il faut aller la chercher sur le dossier étalon</param>
        /// <returns>Une catégorie</returns>
        Lanlavik.Data.BusinessResult<Guid?> TrouveCorrespondanceCategorie(int domaineId, Guid dossierId, LibelleAutomatique critere, bool utiliseCategorieDetectee, bool rapatrieCategorieSiNecessaire);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable
{
    using Collaboratif;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Interface rules pour les HB des correspondances
    /// </summary>
    public interface ITableCorrespondanceDossierRules
    {
        /// <summary>Verifier si un compte contient ou non un compte centralisateur</summary>
        /// <param name="compteCourant">compte courant</param>
        /// <param name="listeCompte">new liste de compte</param>
        /// <returns>le résultat de la recherche</returns>
        BusinessResult ExisteCompteCentralisateur(string compteCourant, List<string> listeCompte);

        /// <summary>
        /// Verifier si un journal est exclu puis le marquer visuellement comme exclu le cas echeant
        /// </summary>
        /// <param name="correspondanceJournauxDossier">Entite</param>
        void VerifieEtCorrigeSiExclu(CorrespondanceDossierJournal correspondanceJournauxDossier);

        /// <summary>
        /// Copie une correspondance documentée avec des infos de dossier à partir d'une correspondance source, en la compliétant avec les infos passées en paramètre
        /// </summary>
        /// <typeparam name="T">Type de la entite documentée</typeparam>
        /// <typeparam name="T2">Type de la entite source</typeparam>
        /// <param name="correspondanceSource">entite source</param>
        /// <param name="domaineId">Numéro du domaine où est stocké le dossier</param>
        /// <param name="dossierId">Numéro de dossier</param>
        /// <param name="interfaceDossierId">Numéro d'interface relative au dossier</param>
        /// <returns>Entite T instanciée à partir d'une entite T2</returns>
        T CopierTableCorrespondance<T, T2>(T2 correspondanceSource, int domaineId, Guid dossierId, Guid interfaceDossierId)
            where T : ICorrespondanceBase, IDossier
            where T2 : ICorrespondanceBase, IParametrage;

        /// <summary>
        /// Verifier entree pour une table de correspondance source vers destination
        /// </summary>
        /// <param name="correspondanceEntreeSource">entree de la table de correspondance source à vérifier</param>
        /// <param name="listValeurEntreeDest">liste de valeur d'entree pour la table de correspondance destination</param>
        /// <returns>true si la valeur d'entree source est présente dans la liste de valeur d'entree pour la table de correspondance destination, false sinon</returns>
        bool EstFusionCorrespondancePossible(string correspondanceEntreeSource, IEnumerable<string> listValeurEntreeDest);

        /// <summary>
        /// Fusionner un tableau de correspondance dossier dest avec un tableau de correspondance dossier orig
        /// </summary>
        /// <typeparam name="T">type de correspondance à fusionner</typeparam>
        /// <param name="desListeCorrespondance">tableau de correspondance des correspondances à ajouter</param>
        /// <param name="orgListeCorrespondance">tableau de correspondance du dossier à modifier</param>
        /// <param name="paramCollaboratif">params collaboratif utiliser pour déterminer si on ne rajoute que avec import activé</param>
        /// <returns>fusion des deux listes</returns>
        List<T> FusionnerTableCorrespondanceAvecAutreTableCorrespondance<T>(List<T> desListeCorrespondance, List<T> orgListeCorrespondance, ParamCollaboratif paramCollaboratif)
           where T : ICorrespondanceBase, IDossier;

        /// <summary>
        /// Vérifier que la liste de valeur d'entrée des correspondances n'est pas composé d'élément dupliqué
        /// </summary>
        /// <typeparam name="T">type de correspondance à fusionner</typeparam>
        /// <param name="listeCorrespondanceDossier">liste des correspondance qu'il faut vérifier les valeur d'entrée</param>
        /// <returns>true si les entrées sont uniques false au moins deux valeurs d'entrée sont identiques</returns>
        bool EstListeChampValeurEntreeUnique<T>(List<T> listeCorrespondanceDossier)
            where T : ICorrespondanceBase;

        /// <summary>
        /// Vérifier que chaque valeur d'entrée d'une liste de correspondance n'est pas dupliqué
        /// </summary>
        /// <typeparam name="T">type de correspondance à fusionner</typeparam>
        /// <param name="listeCorrespondanceDossier">liste des correspondance qu'il faut vérifier les valeur d'entrée</param>
        /// <returns>résultat de la vérification si valeur d'entrée dupliqué ou non</returns>
        BusinessResult VerifierListeChampValeurEntreeUnique<T>(List<T> listeCorrespondanceDossier)
            where T : ICorrespondanceBase;

        /// <summary>
        /// Parcour les entrées d'un tableau de correspondance pour les raccourcir avant de les enregistrer
        /// </summary>
        /// <param name="champCpt">tableau de correspondance pour type compte à vérifier et raccourcir</param>
        /// <param name="longueurEntreeMax">longueur maximum d'entrée d'une correspondance</param>
        /// <param name="longueurSortieMax">longueur maximum de sortie d'une correspondance</param>
        /// <returns>correspondance raccourcie si besoin</returns>
        List<CorrespondanceDossierCompte> TroncatureChampCpt(List<CorrespondanceDossierCompte> champCpt, int longueurEntreeMax, int longueurSortieMax);

        /// <summary>
        /// Parcour les entrées d'un tableau de correspondance pour les raccourcir avant de les enregistrer
        /// </summary>
        /// <param name="champCptAux">tableau de correspondance pour type compte à vérifier et raccourcir</param>
        /// <param name="longueurEntreeMax">longueur maximum d'entrée d'une correspondance</param>
        /// <param name="longueurSortieMax">longueur maximum de sortie d'une correspondance</param>
        /// <returns>correspondance raccourcie si besoin</returns>
        List<CorrespondanceDossierCompteAuxiliaire> TroncatureChampCptAux(List<CorrespondanceDossierCompteAuxiliaire> champCptAux, int longueurEntreeMax, int longueurSortieMax);

        /// <summary>
        /// Parcour les entrées d'un tableau de correspondance pour les raccourcir avant de les enregistrer
        /// </summary>
        /// <param name="champJournaux">tableau de correspondance pour type journaux à vérifier et raccourcir</param>
        /// <param name="longueurEntreeMax">longueur maximum d'entrée d'une correspondance</param>
        /// <param name="longueurSortieMax">longueur maximum de sortie d'une correspondance</param>
        /// <returns>correspondance raccourcie si besoin</returns>
        List<CorrespondanceDossierJournal> TroncatureChampJournaux(List<CorrespondanceDossierJournal> champJournaux, int longueurEntreeMax, int longueurSortieMax);

        /// <summary>
        /// Parcour les entrées d'un tableau de correspondance pour les raccourcir avant de les enregistrer
        /// </summary>
        /// <typeparam name="T">Type de la correspondance qui hérite de ICorrespondanceBase</typeparam>
        /// <param name="champ">tableau de correspondance à vérifier et raccourcir</param>
        /// <param name="longueurEntreeMax">longueur maximum d'entrée d'une correspondance</param>
        /// <param name="longueurSortieMax">longueur maximum de sortie d'une correspondance</param>
        /// <returns>correspondance raccourcie si besoin</returns>
        List<T> TroncatureChampCorrespondance<T>(List<T> champ, int longueurEntreeMax, int longueurSortieMax) where T : ICorrespondanceBase;

        /// <summary>
        /// Fusionner un tableau de correspondance avec un parametrage type journaux
        /// </summary>
        /// <param name="listeCorrespondanceDossier">tableau de correspondance</param>
        /// <param name="listeCorrespondanceParametrage">tableau parametrage</param>
        /// <param name="paramCollaboratif">params collaboratif utilisé pour déterminer si on ne rajoute que avec import activé</param>
        /// <returns>retourne tableau de correspondance avec parametrage fusionner</returns>
        List<CorrespondanceDossierJournal> FusionnerTableauCorrespondance(List<CorrespondanceDossierJournal> listeCorrespondanceDossier, List<CorrespondanceParametrageJournal> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Fusionner un tableau de correspondance avec un parametrage type activite
        /// </summary>
        /// <param name="listeCorrespondanceDossier">tableau de correspondance</param>
        /// <param name="listeCorrespondanceParametrage">tableau parametrage</param>
        /// <param name="paramCollaboratif">params collaboratif utilisé pour déterminer si on ne rajoute que avec import activé</param>
        /// <returns>retourne tableau de correspondance avec parametrage fusionner</returns>
        List<CorrespondanceDossierActivite> FusionnerTableauCorrespondance(List<CorrespondanceDossierActivite> listeCorrespondanceDossier, List<CorrespondanceParametrageActivite> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Fusionner un tableau de correspondance avec un parametrage type tva
        /// </summary>
        /// <param name="listeCorrespondanceDossier">tableau de correspondance</param>
        /// <param name="listeCorrespondanceParametrage">tableau parametrage</param>
        /// <param name="paramCollaboratif">params collaboratif utilisé pour déterminer si on ne rajoute que avec import activé</param>
        /// <returns>retourne tableau de correspondance avec parametrage fusionner</returns>
        List<CorrespondanceDossierTva> FusionnerTableauCorrespondance(List<CorrespondanceDossierTva> listeCorrespondanceDossier, List<CorrespondanceParametrageTva> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Fusionner un tableau de correspondance avec un parametrage type compte
        /// </summary>
        /// <param name="listeCorrespondanceDossier">tableau de correspondance</param>
        /// <param name="listeCorrespondanceParametrage">tableau parametrage</param>
        /// <param name="paramCollaboratif">params collaboratif utilisé pour déterminer si on ne rajoute que avec import activé</param>
        /// <returns>retourne tableau de correspondance avec parametrage fusionner</returns>
        List<CorrespondanceDossierCompte> FusionnerTableauCorrespondance(List<CorrespondanceDossierCompte> listeCorrespondanceDossier, List<CorrespondanceParametrageCompte> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Fusionner un tableau de correspondance avec un parametrage type comptes auxiliaires
        /// </summary>
        /// <param name="listeCorrespondanceDossier">tableau de correspondance</param>
        /// <param name="listeCorrespondanceParametrage">tableau parametrage</param>
        /// <param name="paramCollaboratif">params collaboratif utilisé pour déterminer si on ne rajoute que avec import activé</param>
        /// <returns>retourne tableau de correspondance avec parametrage fusionner</returns>
        List<CorrespondanceDossierCompteAuxiliaire> FusionnerTableauCorrespondance(List<CorrespondanceDossierCompteAuxiliaire> listeCorrespondanceDossier, List<CorrespondanceParametrageCompteAuxiliaire> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif);
    }
}

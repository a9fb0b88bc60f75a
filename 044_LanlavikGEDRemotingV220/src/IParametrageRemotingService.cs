using Lanlavik.Runtime.Remoting;
using System;
using System.Collections.Generic;

namespace Lanlavik.GED.Remoting.V2_20
{
    #region INTERFACE

    /// <summary>
    /// Interface du service de maintenance des paramètres sur des objets @UAS. 
    /// </summary>
    public interface IParametrageRemotingService : IRemotingServiceBase, IRemotingDeferSave
    {
        #region Propriete

        /// <summary>
        /// Chargement du paramétrage des propriétés existantes sous forme de <see cref="ICollection{TEntity}"/> onéchargeables.
        /// </summary>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne une <see cref="ICollection{TEntity}"/> de <see cref="ParametrageRemotingEntity"/>.</returns>
        IEnumerable<ParametrageRemotingEntity> ChargerProprietes(out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Méthode d'obtention des propriétés existantes sous forme de <see cref="Dictionary{TKey, TValue}"/>.
        /// </summary>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne un <see cref="Dictionary{TKey, TValue}"/> de <see cref="ParametrageRemotingEntity"/>.</returns>
        Dictionary<string, ParametrageRemotingEntity> ObtenirProprietes(out RemotingBusinessResult remotingBR);

        #endregion Propriete

        #region Role

        /// <summary>
        /// Enregistrement d'un role.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <param name="libelle">Libellé.</param>
        /// <param name="typeAccesValeur">Type d'accès.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="RemotingRole"/> enregistré.</returns>
        RemotingRole EnregistrerRole(string code, string libelle, RemotingTypeAcces typeAccesValeur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Chargement des rôles par défaut.
        /// </summary>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne une <see cref="ICollection{TEntity}"/> de <see cref="RemotingRole"/>.</returns>
        IEnumerable<RemotingRole> ChargerRoles(out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Méthode d'obtention des rôles par défaut sous forme de <see cref="Dictionary{TKey, TValue}"/>.
        /// </summary>
        /// <param name="typeAccesValeur">Type d'accès.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne un <see cref="Dictionary{TKey, TValue}"/> de <see cref="RemotingRole"/>.</returns>
        Dictionary<string, RemotingRole> ObtenirRoles(RemotingTypeAcces typeAccesValeur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Suppression d'un rôle.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <param name="typeAccesValeur">Type d'accès.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool SupprimerRole(string code, RemotingTypeAcces typeAccesValeur, out RemotingBusinessResult remotingBR);

        #endregion Role

        #region Utilisateur

        /// <summary>
        /// Vider les catégories utilisateur.
        /// </summary>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool ViderCategoriesUtilisateur(out RemotingBusinessResult remotingBR);

        #endregion Utilisateur

        #region Liaison Dossier Utilisateur

        /// <summary>
        /// Enregistrement d'un dossier.
        /// </summary>
        /// <param name="id"><see cref="Guid"/> Identifiant.</param>
        /// <param name="idContexte"><see cref="Guid"/> Identifiant du contexte.</param>
        /// <param name="code">Code.</param>
        /// <param name="libelle">Libellé.</param>
        /// <param name="proprietes">Liste des identifiants des <see cref="RemotingPropriete"/>s associées.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="ParametrageRemotingEntity"/> enregistré.</returns>
        ParametrageRemotingEntity EnregistrerDossier(Guid id, Guid idContexte, string code, string libelle, RemotingPropriete proprietes, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Enregistrement d'un utilisateur.
        /// </summary>
        /// <param name="id"><see cref="Guid"/> Identifiant.</param>
        /// <param name="inactif">Etat.</param>
        /// <param name="login">Login.</param>
        /// <param name="mail">Mail.</param>
        /// <param name="motDePasse">Mot de passe.</param>
        /// <param name="nom">Nom.</param>
        /// <param name="prenom">Prénom.</param>
        /// <param name="typeAccesValeur">Type d'accès.</param>
        /// <param name="typeMotDePasseValeur">Type de mot de passe.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="RemotingUtilisateur"/> enregistré.</returns>
        RemotingUtilisateur EnregistrerUtilisateur(Guid id, bool inactif, string login, string mail, string motDePasse, string nom, string prenom, RemotingTypeAcces typeAccesValeur, RemotingTypeMotDePasse typeMotDePasseValeur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Association d'un utilisateur avec des catégories utilisateur.
        /// </summary>
        /// <param name="idUtilisateur"><see cref="Guid"/> Identifiant de l'utilisateur.</param>
        /// <param name="codeCategorieUtilisateurList">Liste des codes des catégories utilisateur à associer.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool AssocierUtilisateurAvecCategorieUtilisateur(Guid idUtilisateur, IEnumerable<string> codeCategorieUtilisateurList, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Association d'un utilisateur avec une catégorie utilisateur.
        /// </summary>
        /// <param name="idUtilisateur"><see cref="Guid"/> Identifiant de l'utilisateur.</param>
        /// <param name="codeCategorieUtilisateur">Code de la catégorie utilisateur à associer.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool AssocierUtilisateurAvecCategorieUtilisateur(Guid idUtilisateur, string codeCategorieUtilisateur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Association des utilisateurs avec une catégorie utilisateur.
        /// </summary>
        /// <param name="idUtilisateurList">Liste des <see cref="Guid"/> Identifiants des utilisateurs.</param>
        /// <param name="codeCategorieUtilisateur">Code de la catégorie utilisateur à associer.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool AssocierUtilisateurAvecCategorieUtilisateur(IEnumerable<Guid> idUtilisateurList, string codeCategorieUtilisateur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Association d'un utilisateur avec des dossiers.
        /// </summary>
        /// <param name="idUtilisateur"><see cref="Guid"/> Identifiant de l'utilisateur.</param>
        /// <param name="idDossier"><see cref="Guid"/> Identifiant d'un dossiers à associer.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool AssocierUtilisateurAvecDossier(Guid idUtilisateur, Guid idDossier, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Association d'un utilisateur avec des dossiers.
        /// </summary>
        /// <param name="idUtilisateur"><see cref="Guid"/> Identifiant de l'utilisateur.</param>
        /// <param name="idDossierList">Liste des <see cref="Guid"/> Identifiants de dossiers à associer.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool AssocierUtilisateurAvecDossier(Guid idUtilisateur, IEnumerable<Guid> idDossierList, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Association des utilisateurs avec une catégorie utilisateur.
        /// </summary>
        /// <param name="idUtilisateurList">Liste des <see cref="Guid"/> Identifiants des utilisateurs.</param>
        /// <param name="idDossier"><see cref="Guid"/> Identifiant de catégorie utilisateur à associer.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool AssocierUtilisateurAvecDossier(IEnumerable<Guid> idUtilisateurList, Guid idDossier, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Chargement des dossiers sous forme de <see cref="ICollection{TEntity}"/> onéchargeables.
        /// </summary>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne une <see cref="ICollection{TEntity}"/> de <see cref="ParametrageRemotingEntity"/>.</returns>
        IEnumerable<ParametrageRemotingEntity> ChargerDossiers(out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Méthode d'obtention des dossiers existants sous forme de <see cref="Dictionary{TKey, TValue}"/>.
        /// </summary>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne un <see cref="Dictionary{TKey, TValue}"/> de <see cref="ParametrageRemotingEntity"/>.</returns>
        Dictionary<string, ParametrageRemotingEntity> ObtenirDossiers(out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Méthode d'obtention de l'identifiant du dossier collaborateur d'un utilisateur.
        /// </summary>
        /// <param name="idUtilisateur"><see cref="Guid"/> Identifiant de l'utilisateur.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne l'identifiant du dossier (ou <c>null</c> si rien).</returns>
        Guid? ObtenirIdDossierCollaborateur(Guid idUtilisateur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Méthode d'obtention de l'identifiant du dossier singleton pour un contexte donné.
        /// </summary>
        /// <param name="idContexte"><see cref="Guid"/> Identifiant du contexte.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne l'identifiant du dossier (ou <c>null</c> si rien).</returns>
        Guid? ObtenirIdDossierSingleton(Guid idContexte, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Méthode d'obtention des utilisateurs existants sous forme de <see cref="Dictionary{TKey, TValue}"/>.
        /// </summary>
        /// <param name="typeAccesValeur">Type d'accès.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne un <see cref="Dictionary{TKey, TValue}"/> de <see cref="RemotingUtilisateur"/>.</returns>
        Dictionary<string, RemotingUtilisateur> ObtenirUtilisateurs(RemotingTypeAcces typeAccesValeur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Suppression d'un dossier.
        /// </summary>
        /// <param name="id"><see cref="Guid"/> Identifiant du dossier à supprimer.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool SupprimerDossier(Guid id, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Suppression d'un utilisateur.
        /// </summary>
        /// <param name="id"><see cref="Guid"/> Identifiant de l'utilisateur à supprimer.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool SupprimerUtilisateur(Guid id, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Suppression associaton d'un utilisateur avec une catégorie utilisateur.
        /// </summary>
        /// <param name="idUtilisateur"><see cref="Guid"/> Identifiant de l'utilisateur.</param>
        /// <param name="codeCategorieUtilisateur">Code catégorie utilisateur à supprimer.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool SupprimerUtilisateurAvecCategorieUtilisateur(Guid idUtilisateur, string codeCategorieUtilisateur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Suppression association d'un utilisateur avec un dossier.
        /// </summary>
        /// <param name="idUtilisateur"><see cref="Guid"/> Identifiant de l'utilisateur.</param>
        /// <param name="idDossier"><see cref="Guid"/> Identifiant du dossier.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool SupprimerUtilisateurAvecDossier(Guid idUtilisateur, Guid idDossier, out RemotingBusinessResult remotingBR);

        #endregion Liaison Utilisateur Dossier

        #region Recopie @UAS vers @UIS

        /// <summary>
        /// Recopier le <i>paramétrage complet</i> contenu dans @UAS vers <i>l'application</i> (Naviguer - Paramétrage).
        /// </summary>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
        bool DiffuserVersProduction(out RemotingBusinessResult remotingBR);

        #endregion Recopie @UAS vers @UIS

        #region Contexte

        /// <summary>
        /// Ajouter un <see cref="ParametrageRemotingEntity"/> de type <i>contexte collaborateur</i>.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <param name="libelle">Libellé.</param>
        /// <param name="ordre">Ordre.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="ParametrageRemotingEntity"/>.</returns>
        ParametrageRemotingEntity AjouterContexteCollaborateur(string code, string libelle, int ordre, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Ajouter un <see cref="ParametrageRemotingEntity"/> de type <i>contexte entreprise</i>.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <param name="libelle">Libellé.</param>
        /// <param name="ordre">Ordre.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="ParametrageRemotingEntity"/>.</returns>
        ParametrageRemotingEntity AjouterContexteEntreprise(string code, string libelle, int ordre, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Ajouter un <see cref="ParametrageRemotingEntity"/> de type <i>contexte singleton</i>.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <param name="libelle">Libellé.</param>
        /// <param name="ordre">Ordre.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne le <see cref="ParametrageRemotingEntity"/>.</returns>
        ParametrageRemotingEntity AjouterContexteSingleton(string code, string libelle, int ordre, out RemotingBusinessResult remotingBR);

        #endregion Contexte

        #region Section

        /// <summary>
        /// Ajouter une section.
        /// </summary>
        /// <param name="idContexte">Identifiant du contexte utile lors de la création de sections racines.</param>
        /// <param name="idSectionParent">Identifiant de la section parent utile lors de la création de sections fille.</param>
        /// <param name="code">Code.</param>
        /// <param name="libelle">Libellé.</param>
        /// <param name="definition">Définition.</param>
        /// <param name="ordre">Ordre dans la collection des sous-sections de la section parent.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne une instance de <see cref="ParametrageRemotingEntity"/> représentant la section nouvellement ajoutée</returns>
        ParametrageRemotingEntity AjouterSection(Guid idContexte, Guid? idSectionParent, string code, string libelle, string definition, int ordre, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Ajouter une section tous droits.
        /// </summary>
        /// <param name="idContexte">Identifiant du contexte utile lors de la création de sections racines.</param>
        /// <param name="idSectionParent">Identifiant de la section parent utile lors de la création de sections fille.</param>
        /// <param name="code">Code.</param>
        /// <param name="libelle">Libellé.</param>
        /// <param name="definition">Définition.</param>
        /// <param name="ordre">Ordre dans la collection des sous-sections de la section parent.</param>
        /// <param name="remotingBR">Business result renvoyé.</param>
        /// <returns>Retourne une instance de <see cref="ParametrageRemotingEntity"/> représentant la section nouvellement ajoutée</returns>
        ParametrageRemotingEntity AjouterSectionTousDroits(Guid idContexte, Guid? idSectionParent, string code, string libelle, string definition, int ordre, out RemotingBusinessResult remotingBR);

        #endregion Section

        #region Liaison Propriete Contexte

        /// <summary>
        /// The properties are given as a list of ids, and the result is reported through remotingBR
        /// with a true or false return.
        /// </summary>
        bool AssocierContexteAvecPropriete(Guid idContexte, IEnumerable<Guid> idProprieteList, out RemotingBusinessResult remotingBR);

        #endregion Liaison Propriete Contexte

        #region Liaison Propriete Section

        /// <summary>
        /// This links a section to properties by their ids, while the next method links it to user
        /// categories by their codes.
        /// </summary>
        bool AssocierSectionAvecPropriete(Guid idSection, IEnumerable<Guid> idProprieteList, out RemotingBusinessResult remotingBR);
		/// <summary>
		/// User categories are identified by code strings here, the same way as in
		/// AssocierUtilisateurAvecCategorieUtilisateur.
		/// </summary>
		bool AssocierSectionAvecCategorieUtilisateur(Guid idSection, IEnumerable<string> codeCategorieUtilisateurList, out RemotingBusinessResult remotingBR);

		#endregion Liaison Propriete Section

		#region Liaison Lieu Repertoire Fichier

		/// <summary>
		/// Associer une section avec un lieu (suivant sa nature) par son chemin et son nom
		/// </summary>
		/// <param name="idContexte">Identifiant du contexte dans lequel se trouve l'identifiant de la section à laquelle doit être associé le nouveau lieu de classement</param>
		/// <param name="codeSection">Code de la section à laquelle doit être associé le nouveau lieu de classement</param>
		/// <param name="code">Code du nouveau lieu de classement</param>
		/// <param name="actif">Etat du nouveau lieu de classement</param>
		/// <param name="actionFichierValeur">Action à effectuer sur les fichiers</param>
		/// <param name="cheminDynamique">Expression du chemin dans le <i>lieu de classement</i></param>
		/// <param name="cheminRacine">Inutilisé</param>
		/// <param name="commentaire">Commentaire propre au nouveau lieu de classement</param>
		/// <param name="fichierNom">Inutilisé</param>
		/// <param name="ordre">Ordre d'exécution des nouveaux lieux de classement associés à une section</param>
		/// <param name="rechercheValeur">Type de recherche sur les fichiers</param>
		/// <param name="recursiviteValeur">Type de récursivité sur les lieux de dépôt des fichiers</param>
		/// <param name="remotingBR">Résultat métier du servic</param>
		/// <returns>Retourne <see langword="true"/> si l'association de la section avec le lieu de classement à été effectué avec succès, sinon <see langword="false"/></returns>
		bool AssocierSectionAvecLiaisonRepertoire(Guid idContexte, string codeSection, string code, bool actif, RemotingActionFichier actionFichierValeur, string cheminDynamique, string cheminRacine, string commentaire, string fichierNom, int ordre, RemotingRecherche rechercheValeur, RemotingRecursivite recursiviteValeur, out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Associer une section avec un lieu (suivant sa nature) par son chemin et son nom
		/// </summary>
		/// <param name="idSection">Identifiant de la section à laquelle doit être associé le nouveau lieu de classement</param>
		/// <param name="code">Code du nouveau lieu de classement</param>
		/// <param name="actif">Etat du nouveau lieu de classement</param>
		/// <param name="actionFichierValeur">Action à effectuer sur les fichiers</param>
		/// <param name="cheminDynamique">Expression du chemin dans le <i>lieu de classement</i></param>
		/// <param name="cheminRacine">Inutilisé</param>
		/// <param name="commentaire">Commentaire propre au nouveau lieu de classement</param>
		/// <param name="fichierNom">Inutilisé</param>
		/// <param name="ordre">Ordre d'exécution des nouveaux lieux de classement associés à une section</param>
		/// <param name="rechercheValeur">Type de recherche sur les fichiers</param>
		/// <param name="recursiviteValeur">Type de récursivité sur les lieux de dépôt des fichiers</param>
		/// <param name="remotingBR">Résultat métier du servic</param>
		/// <returns>Retourne <see langword="true"/> si l'association de la section avec le lieu de classement à été effectué avec succès, sinon <see langword="false"/></returns>
		bool AssocierSectionAvecLiaisonRepertoire(Guid idSection, string code, bool actif, RemotingActionFichier actionFichierValeur, string cheminDynamique, string cheminRacine, string commentaire, string fichierNom, int ordre, RemotingRecherche rechercheValeur, RemotingRecursivite recursiviteValeur, out RemotingBusinessResult remotingBR);

		#endregion Liaison Lieu Repertoire Fichier

		#region Chargement & Obtention

		/// <summary>
		/// Chargement des contextes sous forme de <see cref="ICollection{TEntity}"/> onéchargeables.
		/// </summary>
		/// <param name="remotingBR">Business result renvoyé.</param>
		/// <returns>Retourne une <see cref="ICollection{TEntity}"/> de <see cref="ParametrageRemotingEntity"/>.</returns>
		IEnumerable<ParametrageRemotingEntity> ChargerContextes(out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Chargement de la première section avec toutes ses sous-sections
		/// </summary>
		/// <param name="idSection">Identifiant de la section parente</param>
		/// <param name="remotingBR">Business result renvoyé</param>
		/// <returns>Retourne une instance de <see cref="ParametrageRemotingEntity"/> représentant la section chargée</returns>
		ParametrageRemotingEntity ChargerSection(Guid idSection, out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Chargement des sections racines avec leurs sous-sections
		/// </summary>
		/// <param name="idContexte">Identifiant du contexte dans lequel se trouvent les sections racines</param>
		/// <param name="remotingBR">Business result renvoyé</param>
		/// <returns>Retourne une instance de <see cref="IList{T}"/> contenant les instances de <see cref="ParametrageRemotingEntity"/> représentant les sections chargées</returns>
		IEnumerable<ParametrageRemotingEntity> ChargerSections(Guid idContexte, out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Obtenir les contextes existant dans @UAS 
		/// </summary>
		/// <param name="remotingBR">Résultat métier du service</param>
		/// <returns>Retourne une instance de <see cref="IDictionary{TKey, TValue}"/> contenant les instances de <see cref="ParametrageRemotingEntity"/> dont code est la clef</returns>
		Dictionary<string, ParametrageRemotingEntity> ObtenirContextes(out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Permet d'obtenir l'id du contexte collaborateur.
		/// </summary>
		/// <param name="remotingBR">Business result renvoyé.</param>
		/// <returns>Retourne l'identifiant du contexte (ou <c>null</c> si rien).</returns>
		Guid? ObtenirIdContexteCollaborateur(out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Permet d'obtenir l'id du contexte entreprise.
		/// </summary>
		/// <param name="remotingBR">Business result renvoyé.</param>
		/// <returns>Retourne l'identifiant du contexte (ou <c>null</c> si rien).</returns>
		Guid? ObtenirIdContexteEntreprise(out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Obtenir les lieux de classement associés à une section dans @UAS 
		/// </summary>
		/// <param name="idSection">Identifiant de la section dans laquelle se trouve les lieux de classements à chercher</param>
		/// <param name="remotingBR">Résultat métier du service</param>
		/// <returns>Retourne une instance de <see cref="IDictionary{TKey, TValue}"/> contenant les instances de <see cref="ParametrageRemotingEntity"/> dont code est la clef</returns>
		Dictionary<string, ParametrageRemotingEntity> ObtenirLiaisonsRepertoire(Guid idSection, out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Obtenir les sections existant dans @UAS 
		/// </summary>
		/// <param name="remotingBR">Résultat métier du service</param>
		/// <returns>Retourne une instance de <see cref="IDictionary{TKey, TValue}"/> contenant les instances de <see cref="ParametrageRemotingEntity"/> dont code est la clef</returns>
		Dictionary<string, ParametrageRemotingEntity> ObtenirSections(out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Obtenir les sections existant dans @UAS 
		/// </summary>
		/// <param name="idContexte">Identifiant du contexte dans lequel se trouve les sections</param>
		/// <param name="remotingBR">Résultat métier du service</param>
		/// <returns>Retourne une instance de <see cref="IDictionary{TKey, TValue}"/> contenant les instances de <see cref="ParametrageRemotingEntity"/> dont code est la clef</returns>
		Dictionary<string, ParametrageRemotingEntity> ObtenirSections(Guid idContexte, out RemotingBusinessResult remotingBR);

		#endregion Chargement & Obtention
	}

    #endregion INTERFACE
}

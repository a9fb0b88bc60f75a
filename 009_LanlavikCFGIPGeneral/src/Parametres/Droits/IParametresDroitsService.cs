using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    /// Service en charge de la création, de la modification, de la suppression d'un rôle,
    /// de la lecture d'un rôle et de l'assignation d'une ou plusieurs fonctionnalités à un rôle donné
    /// </summary>
    [ServiceContract]
    [ServiceModel.StandardFaults]
    public interface IParametresDroitsService : ServiceModel.IServiceBase
    {
        /// <summary>
        /// Lit la liste des rôles interne à l'application appelante
        /// Renvoi la liste des rôles existants en base de données.
        /// </summary>
        /// <param name="applicationsConcernees">Application dont l'on souhaite lire les rôles</param>
        /// <param name="businessResult">retour dans le cas d'une erreur ou d'une information</param>
        /// <returns>Rôles existant</returns>
        [OperationContract]
        List<Role> LireListeRoles(Lanlavik.CFGIP.Common.Application applicationsConcernees, out BusinessResult businessResult);

        /// <summary>
        /// Enregistre la liste des rôles stockée dans le Data Cube.
        /// On peut ajouter, modifier, supprimer les rôles.
        /// </summary>
        /// <param name="rolesAjoutes">Rôles à rajouter en base de données</param>
        /// <param name="rolesModifies">Rôles à mettre à jour en base de données</param>
        /// <param name="idRolesSupprimes">Liste des identifiants des rôles qui sont supprimés en base de données</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <remarks> la liste des rôles en paramètre doivent avoir la même application</remarks>
        [OperationContract]
        void EnregistrerListeRoles(List<Role> rolesAjoutes, List<Role> rolesModifies, List<Guid> idRolesSupprimes, out BusinessResult businessResult);

        /// <summary>
        /// Vérifie si le rôle est lié à un utilisateur ou à une profession
        /// </summary>
        /// <param name="role">Rôle à vérifier</param>
        /// <param name="br">Le résultat du traitement business effectué</param>
        [OperationContract]
        void VerifierUtilisationRole(Role role, out BusinessResult br);

        /// <summary>
        /// Lit l'Arbre des fonctionnalités.
        /// </summary>
        /// <param name="applicationsConcernees">application à partir de laquelle on souhaite obtenir les fonctionnalités</param>
        /// <param name="criteresEtendue">Déclinaison de l'arbre des fonctionnalité à lire contenant le Code Module Applicatif, la Fonctionnalite, le code action (null pour toutes les actions).</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des fonctionnalités contenu dans l'application</returns>
        /// <remarks>renvoi les identifiants des fonctionnalités d'une application concernée</remarks>
        [OperationContract]
        List<Fonctionnalite> LireArbreFonctionnalites(Lanlavik.CFGIP.Common.Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Lit l'Arbre des fonctionnalités actives (activé dans les paramètres internet).
        /// </summary>
        /// <param name="applicationsConcernees">application à partir de laquelle on souhaite obtenir les fonctionnalités</param>
        /// <param name="criteresEtendue">Déclinaison de l'arbre des fonctionnalité à lire contenant le Code Module Applicatif, la Fonctionnalite, le code action (null pour toutes les actions).</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des fonctionnalités actives</returns>
        /// <remarks>Renvoi les identifiants des fonctionnalités actives d'une application concernée</remarks>
        [OperationContract]
        List<Fonctionnalite> LireArbreFonctionnalitesActives(Lanlavik.CFGIP.Common.Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste des fonctionnalites actives liées à un utilisateur
        /// </summary>
        /// <param name="applicationsConcernees">application à partir de laquelle on souhaite obtenir les fonctionnalités</param>
        /// <param name="loginUtilisateur">Identifiant du collaborateur dont l'on souhaite obtenir les fonctionnalités</param>
        /// <param name="idEntreprise">Identifiant de l'entreprise dont on souhaite obtenir les fonctionnalités. S'il est null, on applique le parapluie par défaut</param>
        /// <param name="criteresEtendue">Déclinaison de l'arbre des fonctionnalité à lire contenant le Code Module Applicatif, la Fonctionnalite, le code action (null pour toutes les actions).</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des fonctionnalités contenus dans un collaborateur</returns>
        /// <remarks>Renvoi les identifiants des fonctionnalités d'un collaborateur dans une application concernée</remarks>
        [OperationContract]
        List<Fonctionnalite> LireListeFonctionnalitesDroitsUtilisateur(Lanlavik.CFGIP.Common.Application applicationsConcernees, string loginUtilisateur, Guid? idEntreprise, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Enregistre la nomenclature des droits.
        /// </summary>
        /// <param name="droitsSupprimes">Liste des liens a supprimer</param>
        /// <param name="droitsAjoutes">Liste des liens a ajouter</param>
        /// <param name="applicationId">Identifiant de l'application appelante</param>
        /// <param name="etatActivationGestionDroits">Identifiant l'état d'activation de la gestion des droits IW-240 </param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <remarks>ajoute les droits fonctionnalites / roles et supprime les droits fonctionnalites / roles</remarks>
        [OperationContract]
        void EnregistrerListeDroits(List<Droit> droitsSupprimes, List<Droit> droitsAjoutes, Lanlavik.CFGIP.Common.Application applicationId, bool etatActivationGestionDroits, out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste des Liens entre Fonctions / Rôles dans l'application appelant
        /// </summary>
        /// <param name="applicationsConcernees">Application dont l'on souhaite obtenir les liens</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>la liste contenant les liens entre fonctions/rôles dans le Data Cube</returns>
        /// <remarks>les liens sont au sein d'une seule et même application</remarks>
        [OperationContract]
        List<Droit> LireListeDroits(Lanlavik.CFGIP.Common.Application applicationsConcernees, out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste des rôles liés à une fonctionnalité
        /// </summary>
        /// <param name="applicationsConcernee">Application dont l'on souhaite obtenir les roles</param>
        /// <param name="codeModuleApplicatif">code du module applicatif de la fonctionnalité désirée</param>
        /// <param name="codeFonctionnalite">code de la fonctionnalité auquel les roles sont lies</param>
        /// <param name="br">Le résultat du traitement business effectué</param>
        /// <returns>Les roles liés a la fonctionnalité</returns>
        [OperationContract]
        List<Guid> LireRolesLieAFonctionnalite(Lanlavik.CFGIP.Common.Application applicationsConcernee, string codeModuleApplicatif, string codeFonctionnalite, out BusinessResult br);

        /// <summary>
        /// Copie une liste de droit
        /// </summary>
        /// <param name="listeRecopieDroits">La liste de droits à recopier</param>
        /// <param name="br">Le résultat du traitement business effectué</param>
        [OperationContract]
        void CopierDroits(List<RecopieDroits> listeRecopieDroits, out BusinessResult br);

        /// <summary>
        /// Est-ce que la gestion des droits est activée pour l'application?
        /// </summary>
        /// <param name="applicationConcernee">Application dont on souhaite vérifier l'état actif de la gestion des droits</param>
        /// <param name="br">Le résultat du traitement business effectué</param>
        /// <returns>True si la gestion des droits est activée sinon False</returns>
        [OperationContract]
        bool GestionDesDroitsActivee(Lanlavik.CFGIP.Common.Application applicationConcernee, out BusinessResult br);

        /// <summary>
        /// Indique si le droit est lié à un utilisateur
        /// </summary>
        /// <param name="droit">Le droit dont on souhaite vérifier s'il est protégé</param>
        /// <param name="br">Le résultat du traitement business effectué</param>
        [OperationContract]
        bool DroitLieAUnUtilisateur(Droit droit, out BusinessResult br);

        /// <summary>
        /// Se charge de remettre les droits en cohérence avec l'arbre des fonctionnalitées gérées automatiquement en base de données
        /// </summary>
        /// <param name="applicationsConcernees">Application dont l'on souhaite recalculer tous les droits</param>
        /// <param name="br">Le résultat du traitement business effectué</param>
        [OperationContract]
        void MiseEnCoherenceDroits(Lanlavik.CFGIP.Common.Application applicationsConcernees, out BusinessResult br);

        /// <summary>
        /// Lit la liste des modules applicatifs
        /// </summary>
        /// <param name="applicationsConcernees">Application dont l'on souhaite obtenir les modules applicatifs</param>
        /// <returns>Résultat du traitement business effectué et la liste des modules applicatifs</returns>
        [OperationContract]
        BusinessResult<List<ModuleApplicatif>> LireListeModules(Lanlavik.CFGIP.Common.Application applicationsConcernees);

        /// <summary>
        /// Lit la liste des modules applicatifs stockée dans le Data Cube (tous les modules de tous statuts).
        /// </summary>
        /// <param name="applicationsConcernees">Application dont l'on souhaite obtenir les modules applicatifs</param>
        /// <returns>Résultat du traitement business effectué et la liste des modules applicatifs</returns>
        [OperationContract]
        BusinessResult<List<ModuleApplicatif>> LireListeTousModules(Lanlavik.CFGIP.Common.Application applicationsConcernees);

        /// <summary>
        /// Indique si un utilisateur est lié à un droit donné
        /// </summary>
        /// <param name="loginUtilisateur">L'identifiant de l'utilisateur</param>
        /// <param name="droit">Le droit auquel l'utilisateur peut être lié</param>
        /// <param name="br">Le résultat du traitement business effectué</param>
        [OperationContract]
        bool UtilisateurEstLieAuDroit(string loginUtilisateur, Droit droit, out BusinessResult br);

        /// <summary>
        /// Vérifie si l'utilisateur est lié a l'application appelante
        /// </summary>
        /// <param name="codeUtilisateur">CodeUtilisateur de l'utilisateur à vérifier </param>
        /// <param name="application">Application dont l'on souhaite obtenir les modules applicatifs</param>
        /// <param name="br">Le résultat du traitement business effectué</param>
        [OperationContract]
        bool UtilisateurEstLieApplication(string codeUtilisateur, Lanlavik.CFGIP.Common.Application application, out BusinessResult br);

        /// <summary>
        /// vérifie que un utilisateur est lié à l'un des roles du rolesId fournis en parametre (sauf le role Manageur)
        /// </summary>
        /// <param name="listeRoleId">Liste des roles dont on souhaite savoir si un utilisateur est lié à l'un d'eux</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>Un utilisateur lié? true oui false non</returns>
        [OperationContract]
        bool ExisteUtilisateurAutreIndivAyantRoles(List<Guid> listeRoleId, out BusinessResult businessResult);

        /// <summary>
        /// vérifie que un utilisateur est lié à l'un des roles du rolesId fournis en parametre
        /// </summary>
        /// <param name="listeRoleId">Liste des roles dont on souhaite savoir si un utilisateur est lié à l'un d'eux</param>
        /// <returns>Retourne true si au moins un utilisateur est lié, sinon false</returns>
        [OperationContract]
        BusinessResult<bool> ExisteUtilisateurAyantRoles(List<Guid> listeRoleId);

    }
}

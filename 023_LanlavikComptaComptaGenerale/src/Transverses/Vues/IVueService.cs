using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// WCF contract for saved grid views. Views exist at three levels: shared views per dossier,
    /// per-user defaults keyed by user id and window code, and defaults on the reference dossier.
    /// Calls must target the right level, because deleting a default is a separate operation from
    /// deleting a view.
    /// </summary>
    [ServiceContract()]
    [StandardFaults()]
    public interface IVueService : IServiceBase
    {
        /// <summary>
        /// Permet de charger une vue par défaut en fonction de sa fenêtre associé en base de données
        /// </summary>
        /// <param name="codeFenetre">Le code de la fenêtre</param>
        /// <param name="loginUtilisateur">Le login de l'utilisateur courant</param>
        /// <param name="dossierId">Le dossier de travail</param>
        /// <returns>Une vue par défaut en cas de succès, sinon un BusinessResult en échec contenant l'exception provoquant l'échec</returns>
        [OperationContract]
        BusinessResult<Vue> ChargerVue(string codeFenetre, string loginUtilisateur, Guid dossierId);
        /// <summary>
        /// Permets de supprimer une vue en base de données
        /// </summary>
        /// <param name="vue">La vue à supprimer</param>
        /// <returns>Ok si succès, BusinessResult en échec sinon</returns>
        [OperationContract]
        BusinessResult SupprimerVue(Vue vue);
        /// <summary>
        /// Permets de mettre à jour une vue par défaut en fonction de sa fenêtre associé en base de données
        /// </summary>
        /// <param name="vue">Vue à mettre à jour </param>
        /// <returns>Session en échec, sinon Ok</returns>
        [OperationContract]
        BusinessResult MettreAJourValeurVue(Vue vue);

        /// <summary>
        /// Inserts a new view. MettreAJourValeurVue updates an existing one, so calling this for a
        /// view that already exists is not an update.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerVue(Vue vue);

        /// <summary>
        /// Permet de charger toutes les vues de la base de données pour le dossier concerné
        /// </summary>
        /// <param name="dossierId">Dossier travail</param>
        /// <param name="estDossierEtalon">identifie si le dossier est un dossier etalon</param>
        /// <returns>Business Result correspondant à un succès ou en échec avec le résultat qui est la </returns>
        [OperationContract]
        BusinessResult<List<Vue>> ChargerListeVues(Guid dossierId, bool estDossierEtalon);
        /// <summary>
        /// Permet d'enregistrer la vue par défaut d'un utilisateur pour une fenêtre spécifique 
        /// </summary>
        /// <param name="utilisateurId">Identifiant de l'utilisateur de travail</param>
        /// <param name="codeFenetre">Code de la fenêtre concernée</param>
        /// <param name="vue">a Vue à enregistrer</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerVueDefautUtilisateur(Guid utilisateurId, string codeFenetre, Vue vue);

        /// <summary>
        /// Supprimer la vue par défaut d'une fenêtre pour un utilisateur donné.
        /// </summary>
        /// <param name="utilisateurId">Identifiant de l'utilisateur de travail</param>
        /// <param name="codeFenetre">Code de la fenêtre concernée</param>
        /// <returns>Business Result avec en cas d'erreur l'exception en cause</returns>
        [OperationContract]
        BusinessResult SupprimerVueDefautUtilisateur(Guid utilisateurId, string codeFenetre);

        /// <summary>
        /// Permet de supprimer toutes les vues associéese à un utilisateur
        /// </summary>
        /// <param name="utilisateurId">Id de l'utilisateur</param>
        /// <returns>Retourne le opération sous forme de BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerVuesDefautUtilisateur(Guid utilisateurId);

        /// <summary>
        /// Permet de charger la vue par défaut d'une fenêtre pour un utilisateur donné.
        /// </summary>
        /// <param name="utilisateurId">Identifiant de l'utilisateur de travail</param>
        /// <param name="codeFenetre">Code de la fenêtre concernée</param>
        /// <returns>Business Result correspondant à un succès si la vue est trouvée (peut être null) ou en échec avec le résultat qui est la </returns>
        [OperationContract]
        BusinessResult<Vue> ChargerVueDefautUtilisateur(Guid utilisateurId, Guid dossierId, string codeFenetre);

        /// <summary>
        /// Permet de charger la vue par défaut d'une fenêtre dans l'étalon.
        /// </summary>
        /// <param name="codeFenetre">Code de la fenêtre concernée</param>
        /// <param name="dossierId"></param>
        /// <returns>Business Result correspondant à un succès si la vue est trouvée (peut être null) ou en échec avec le résultat qui est la </returns>
        [OperationContract]
        BusinessResult<Vue> ChargerVueDefautEtalon(string codeFenetre, Guid dossierId);

        /// <summary>
        /// Permet de supprimer une Vue par défaut depuis la base de données (s'il peut), sinon lance les exceptions habituelles.
        /// </summary>
        /// <param name="vue">La vue à supprimer</param>
        /// <param name="utilisateurId">L'id de l'utilisateur</param>
        /// /// <returns>Ok si succès, BusinessRessult en échec sinon</returns>
        [OperationContract]
        BusinessResult SupprimerVueParDefaut(Vue vue, Guid utilisateurId);

        /// <summary>
        /// Permet de charger une liste de vues par id
        /// </summary>
        /// <param name="listeVueId">Liste des id de vues a récupérer</param>
        /// <returns>Retourne la liste des vues correspondant aux id passés en paramètre</returns>
        [OperationContract]
        BusinessResult<List<Vue>> ChargerVuesParId(List<Guid> listeVueId);

        /// <summary>
        /// Removes every shared view in one call, with no dossier or user filter. The scope of this
        /// deletion is the whole store this service reaches.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerToutesVuesCommunes();

        /// <summary>
        /// Permet d'enregistrer une liste de VUEs (fichier d'import)
        /// </summary>
        /// <param name="listeVuesImportees"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerImport(List<Vue> listeVuesImportees);

        /// <summary>
        /// Enregistrement de la liste des modifications sur la vue.
        /// </summary>
        [OperationContract]
        BusinessResult MettreAJourListeVueAdministrer(List<Vue> vuesAModifier);
    }
}

using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

using Dal = Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using System.Linq;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Service d'accès aux informations concernant un utilisteur
    /// </summary>
    public class UtilisateursService : ServiceBase, IUtilisateursService
    {
        #region surcharges compatibilité

        /// <summary>
        /// Liste les utilisateurs pour les criteres donnees
        /// </summary>  
        /// <param name="filtreSurUtilisateursInterne">
        ///  Si le parametre est à vrai, le resultat sera filtre sur les utilisateurs de type interne
        ///  Sinon la liste sera construite avec tous les utilisateurs
        /// </param>
        /// <param name="criteres">Les criteres</param>
        /// <param name="businessResult">BusinessResult</param>
        /// <param name="applicationsConcernees">Les applications</param>
        /// <returns>Liste des utilisateurs</returns>
        public List<Utilisateur> LireListeUtilisateurs(
            CFGIP.Common.Application applicationsConcernees
            , ContenuUtilisateur criteres
            , out BusinessResult businessResult
            , bool filtreSurUtilisateursInterne = false)
        {
            // Wraps the result-returning overload for callers that use an out parameter. Its
            // messages are merged into a new result and only the list is returned.
            businessResult = new BusinessResult();
            BusinessResult<List<Utilisateur>> retour = LireListeUtilisateurs(applicationsConcernees, criteres, filtreSurUtilisateursInterne);
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Liste les utilisateurs pour les criteres donnees
        /// </summary>  
        /// <param name="filtreSurUtilisateursInterne">
        ///  Si le parametre est à vrai, le resultat sera filtre sur les utilisateurs de type interne
        ///  Sinon la liste sera construite avec tous les utilisateurs
        /// </param>
        /// <param name="criteres">Les criteres</param>
        /// <param name="applicationsConcernees">Les applications</param>
        /// <returns>BusinessResult contenant la liste des utilisateurs</returns>
        public BusinessResult<List<Utilisateur>> LireListeUtilisateurs(
            CFGIP.Common.Application applicationsConcernees
            , ContenuUtilisateur criteres            
            , bool filtreSurUtilisateursInterne = false)
        {
            // Results are limited to the domain of the current service context, so calls made
            // outside a service context depend on ServiceContext.Current.
            return UtilisateursDalSql.LireListeUtilisateurs(applicationsConcernees, criteres, ServiceContext.Current.DomainId, filtreSurUtilisateursInterne);
        }
        //PBI-24424 ajout d'un businessResult pour eviter de laisser trainer des connexions
        public void EnregistrerListeUtilisateurs(
            List<Utilisateur> utilisateursAjoutes
            , List<Utilisateur> utilisateursModifies
            , List<Guid> idUtilisateursSupprimes
            , CFGIP.Common.Application applicationConcernee
            , ContenuUtilisateur criteres
            , out BusinessResult businessResult)
        {
            // Kept for out-parameter callers. It returns the same result as the overload that
            // takes no connection.
            businessResult = this.EnregistrerListeUtilisateurs(utilisateursAjoutes, utilisateursModifies, idUtilisateursSupprimes, applicationConcernee, criteres);
        }
        #endregion

        /// <summary>
        /// Enregistrer la liste des utilisateurs spécifié
        /// </summary>        
        /// <returns>BusinessResult contenant liste des identifiants des utilisateurs insérés</returns>
        public BusinessResult EnregistrerListeUtilisateurs(
            List<Utilisateur> utilisateursAjoutes
            , List<Utilisateur> utilisateursModifies
            , List<Guid> idUtilisateursSupprimes
            , CFGIP.Common.Application applicationsConcernees
            , ContenuUtilisateur criteres)
        {
            // A null connection leaves the data layer to open its own.
            return UtilisateursDalSql.EnregistrerListeUtilisateurs(utilisateursAjoutes, utilisateursModifies, idUtilisateursSupprimes, applicationsConcernees, criteres, null);
        }

        /// <summary>
        /// Merges into the caller's result instead of replacing it, so earlier messages on that
        /// result are kept.
        /// </summary>
        public void EnregistrerListeUtilisateurs(
            List<Utilisateur> utilisateursAjoutes
            , List<Utilisateur> utilisateursModifies
            , List<Guid> idUtilisateursSupprimes
            , CFGIP.Common.Application applicationsConcernees
            , ContenuUtilisateur criteres
            , ConnectBase connexion
            , BusinessResult businessResult)
        {
            // Runs on the caller's connection so the save can share an outer transaction.
            businessResult.Merge(this.EnregistrerListeUtilisateurs(utilisateursAjoutes, utilisateursModifies, idUtilisateursSupprimes, applicationsConcernees, criteres, connexion));
        }
        public BusinessResult EnregistrerListeUtilisateurs(
            List<Utilisateur> utilisateursAjoutes
            , List<Utilisateur> utilisateursModifies
            , List<Guid> idUtilisateursSupprimes
            , CFGIP.Common.Application applicationsConcernees
            , ContenuUtilisateur criteres
            , ConnectBase connexion)
        {
            return UtilisateursDalSql.EnregistrerListeUtilisateurs(utilisateursAjoutes, utilisateursModifies, idUtilisateursSupprimes,applicationsConcernees, criteres, connexion);
        }

        #region surcharges compatibilité
        /// <summary>
        /// Modifie le mot de passe d'un utilisateur
        /// </summary>
        /// <param name="utilisateurId">l'id de l'utilisateur</param>
        /// <param name="motDePasseCrypte">le nouveau mot de passe</param>       
        /// <param name="br">BusinessResult</param>
        public void ModifierMotDePasseUtilisateur(Guid utilisateurId, string motDePasseCrypte, out BusinessResult br)
        {
            // Old callers always get the DecryptageMobile password type.
            br = this.ModifierMotDePasseUtilisateur(utilisateurId, motDePasseCrypte, TypeMotDePasse.DecryptageMobile);
        }
        #endregion

        /// <summary>
        /// Modifie le mot de passe d'un utilisateur
        /// </summary>
        /// <param name="utilisateurId">l'id de l'utilisateur</param>
        /// <param name="motDePasse">le nouveau mot de passe</param>              
        /// <returns>BusinessResult</returns>
        public BusinessResult ModifierMotDePasseUtilisateur(Guid utilisateurId, string motDePasse, TypeMotDePasse typeMotDePasse = TypeMotDePasse.DecryptageMobile)
        {
            // Passes a null connection so the data layer manages its own.
            return this.ModifierMotDePasseUtilisateur(utilisateurId, motDePasse, null, typeMotDePasse);
        }

        #region surcharges compatibilité
        /// <summary>
        /// Modifie le mot de passe d'un utilisateur
        /// </summary>
        /// <param name="utilisateurId">l'id de l'utilisateur</param>
        /// <param name="motDePasse">le nouveau mot de passe</param>        
        /// <param name="connexion">la connexion</param>
        /// <param name="br">BusinessResult</param>
        public void ModifierMotDePasseUtilisateur(Guid utilisateurId, string motDePasse, ConnectBase connexion, BusinessResult br, TypeMotDePasse typeMotDePasse = TypeMotDePasse.DecryptageMobile)
        {
            // Merges into the caller's result, which keeps messages already collected by a larger
            // operation.
            br.Merge(this.ModifierMotDePasseUtilisateur(utilisateurId, motDePasse, connexion, typeMotDePasse));
        }

        /// <summary>
        /// Modifie le mot de passe d'un utilisateur
        /// </summary>
        /// <param name="utilisateurId">l'id de l'utilisateur</param>
        /// <param name="motDePasse">le nouveau mot de passe</param>        
        /// <param name="connexion">la connexion</param>        
        /// <returns>BusinessResult</returns>
        public BusinessResult ModifierMotDePasseUtilisateur(Guid utilisateurId, string motDePasse, ConnectBase connexion, TypeMotDePasse typeMotDePasse = TypeMotDePasse.DecryptageMobile)
        {
            return UtilisateursDalSql.ModifierMotDePasseUtilisateur(utilisateurId, motDePasse, connexion, typeMotDePasse);
        }

        /// <summary>
        /// Modifier les mot de passe des utilisateurs
        /// </summary>  
        /// <param name="dicUtiMotDePasse">le dictionnaire utilisateur Id / mot de passe</param>        
        /// <param name="br">BusinessResult</param>
        public void ModifierMotDePasseUtilisateurs(Dictionary<Guid, string> dicUtiMotDePasse, out BusinessResult br)
        {
            // Old callers always get the DecryptageMobile password type for every entry.
            br = this.ModifierMotDePasseUtilisateurs(dicUtiMotDePasse, TypeMotDePasse.DecryptageMobile);
        }
        #endregion

        /// <summary>
        /// Modifier les mot de passe des utilisateurs
        /// </summary>  
        /// <param name="dicUtiMotDePasse">le dictionnaire utilisateur Id / mot de passe</param>      
        /// <returns>BusinessResult</returns>
        public BusinessResult ModifierMotDePasseUtilisateurs(Dictionary<Guid, string> dicUtiMotDePasse, TypeMotDePasse typeMotDePasse = TypeMotDePasse.DecryptageMobile)
        {
            // Null connection: the data layer opens its own.
            return this.ModifierMotDePasseUtilisateurs(dicUtiMotDePasse, null, typeMotDePasse);
        }
        #region surcharges compatibilité
        /// <summary>
        /// Modifier les mot de passe des utilisateurs
        /// </summary>  
        /// <param name="dicUtiMotDePasse">le dictionnaire utilisateur Id / mot de passe</param>        
        /// <param name="connexion">la connexion</param>
        /// <param name="br">BusinessResult</param>
        public void ModifierMotDePasseUtilisateurs(Dictionary<Guid, string> dicUtiMotDePasse, ConnectBase connexion, BusinessResult br, TypeMotDePasse typeMotDePasse = TypeMotDePasse.DecryptageMobile)
        {
            // The dictionary maps user id to password. Its keys are unique, so each user is
            // changed at most once per call.
            br.Merge(this.ModifierMotDePasseUtilisateurs(dicUtiMotDePasse, connexion, typeMotDePasse));
        }

        /// <summary>
        /// Modifier les mot de passe des utilisateurs
        /// </summary>  
        /// <param name="dicUtiMotDePasse">le dictionnaire utilisateur Id / mot de passe</param>        
        /// <param name="connexion">la connexion</param>      
        /// <returns>BusinessResult</returns>
        public BusinessResult ModifierMotDePasseUtilisateurs(Dictionary<Guid, string> dicUtiMotDePasse, ConnectBase connexion, TypeMotDePasse typeMotDePasse = TypeMotDePasse.DecryptageMobile)
        {
            return UtilisateursDalSql.ModifierMotDePasseUtilisateurs(dicUtiMotDePasse, connexion, typeMotDePasse);
        }
        #endregion

        /// <summary>
        /// Charger les identifiants d'un utilisateur authentifie
        /// </summary>
        /// <returns>BusinessResult</returns>
        public BusinessResult<IdentifiantsUtilisateurAuthentifie> ChargerIdentifiantsUtilisateurAuthentifie(string login)
        {
            return UtilisateursDalSql.ChargerIdentifiantsUtilisateurAuthentifie(login);
        }
        #region surcharges compatibilité
        /// <summary>
        /// Récupère l'identifiant d'une personne physique associé à un utilisateur
        /// </summary>
        /// <param name="idUtilisateur">identifiant de l'utilisateur</param>        
        /// <returns>BusinessResult contenant l'id du collaborateur</returns>
        public BusinessResult<Guid> RecupereIdentifiantCollaborateurPourUnUtilisateur(Guid idUtilisateur)
        {
            // Null connection: the data layer opens its own.
            return this.RecupereIdentifiantCollaborateurPourUnUtilisateur(idUtilisateur, null);
        }
        #endregion

        /// <summary>
        /// Récupère l'identifiant d'une personne physique associé à un utilisateur
        /// </summary>
        /// <param name="idUtilisateur">identifiant de l'utilisateur</param>
        /// <param name="connexion">La connexion</param>        
        /// <returns>BusinessResult contenant l'id du collaborateur</returns>
        public BusinessResult<Guid> RecupereIdentifiantCollaborateurPourUnUtilisateur(Guid idUtilisateur, ConnectBase connexion)
        {
            return UtilisateursDalSql.RecupereIdentifiantCollaborateurPourUnUtilisateur(idUtilisateur, connexion);
        }

        /// <summary>
        /// fonction qui vérifie s'il existe des utilisateurs à partir de l'id de l'utilisateur
        /// </summary>
        /// <returns>BusinessResult contenant True s'il existe un utilisateur avec cet id, sinon False</returns>
        public BusinessResult<bool> UtilisateurExiste(Guid idUtilisateur)
        {
            // No connection is passed, so the check always runs outside any caller's transaction.
            return UtilisateursDalSql.UtilisateurExiste(idUtilisateur, null);
        }

        /// <summary>
        /// ObtenirNombreUtilisateurs : retourne le nombre d'utilisateurs associés sur certaines applications
        /// </summary>        
        /// <returns>Le nombre d'utilisateurs</returns>
        public BusinessResult<int> ObtenirNombreUtilisateurs(IEnumerable<Common.Application> applicationsConcernees)
        {
            return UtilisateursDalSql.ObtenirNombreUtilisateurs(applicationsConcernees);
        }

        /// <summary>
        /// ObtenirNombreUtilisateurs : retourne le nombre d'utilisateurs associés sur certaines applications via filtres US55302
        /// </summary>        
        /// <returns>Le nombre d'utilisateurs</returns>
        public BusinessResult<int> ObtenirNbUtilisateursFiltres(IEnumerable<Common.Application> applicationsConcernees
            , bool? estConsultationSeule, List<string> listeCodeUtilisateurAExclure)
        {
            // A null estConsultationSeule is passed through as is. The list of codes names users
            // left out of the count.
            return UtilisateursDalSql.ObtenirNombreUtilisateurs(applicationsConcernees
                , estConsultationSeule, listeCodeUtilisateurAExclure);
        }

        /// <summary>
        /// ObtenirApplicationsUtilisateur : retourne les applications associées à un utilisateur
        /// </summary>        
        /// <returns>BusinessResult contenant les applications de l'utilisateur</returns>
        public BusinessResult<IEnumerable<CFGIP.Common.Application>> ObtenirApplicationsUtilisateur(Guid utilisateurId)
        {
            // The data layer reports errors through the same br whose Value it fills, so the list
            // and its messages arrive together.
            BusinessResult<IEnumerable<CFGIP.Common.Application>> br = new BusinessResult<IEnumerable<CFGIP.Common.Application>>();
            br.Value = UtilisateursDalSql.LireApplicationsPourUnUtilisateur(utilisateurId, ServiceContext.Current.DomainId, null, br);
            return br;
        }

        /// <summary>
        /// LireUtilisateurIdPourTiersId : Obtient l'Id utilisateur pour un TiersId.
        /// </summary>
        /// <returns>Id utilisateur</returns>
        public BusinessResult<Guid> LireUtilisateurIdPourTiersId(Guid tiersId)
        {            
            // Null connection: the data layer opens its own.
            return LireUtilisateurIdPourTiersId(tiersId, null);
        }

        public BusinessResult<Guid> LireUtilisateurIdPourTiersId(Guid tiersId, ConnectBase connexion)
        {
            return UtilisateursDalSql.LireUtilisateurIdPourTiersId(tiersId, connexion);
        }

        /// <summary>
        /// LireListeUtilisateurIdPourTiersId : Obtient un dictionnaire tiersId/utilisateurId pour une liste de tiersId
        /// </summary>
        /// <returns>collection tiersId/utilisateurId</returns>
        public BusinessResult<Dictionary<Guid, Guid>> LireListeUtilisateurIdPourTiersId(List<Guid> listeTiersId)
        {
            // The result maps tiers id to user id.
            return LireListeUtilisateurIdPourTiersId(listeTiersId, null);
        }

        /// <summary>
        /// Internal because it takes a connection. Public callers go through the overload without
        /// one.
        /// </summary>
        internal BusinessResult<Dictionary<Guid, Guid>> LireListeUtilisateurIdPourTiersId(List<Guid> listeTiersId, ConnectBase connexion)
        {            
            return UtilisateursDalSql.LireListeUtilisateurIdPourTiersId(listeTiersId, connexion);
        }

        /// <summary>
        /// AjouteLienUtilisateurTiers : Ajouter un lien entre un utilisateur et un tiers
        /// </summary>
        /// <returns>BusinessResult avec GestionErreur suivant sql, si IsSuccess = false, il y a un rollback dans le sql</returns>
        public BusinessResult AjouteLienUtilisateurTiers(Guid tiersId, Guid utilisateurId)
        {
            // The link is made on a connection the data layer opens itself.
            return this.AjouteLienUtilisateurTiers(tiersId, utilisateurId, null);
        }

        public BusinessResult AjouteLienUtilisateurTiers(Guid tiersId, Guid utilisateurId, ConnectBase connexion)
        {
            return UtilisateursDalSql.AjouteLienUtilisateurTiers(tiersId, utilisateurId, connexion);
        }

        /// <summary>
        /// SupprimeLienUtilisateurTiers : Supprimer le lien entre un utilisateur et un tiers
        /// </summary>
        /// <returns>BusinessResult avec GestionErreur suivant sql, si IsSuccess = false, il y a un rollback dans le sql</returns>
        public BusinessResult SupprimeLienUtilisateurTiers(Guid utilisateurId)
        {
            // Only the user id is needed, since the link is removed by user.
            return this.SupprimeLienUtilisateurTiers(utilisateurId, null);
        }

        public BusinessResult SupprimeLienUtilisateurTiers(Guid utilisateurId, ConnectBase connexion)
        {
            return UtilisateursDalSql.SupprimeLienUtilisateurTiers(utilisateurId, connexion);
        }

        #region surcharges compatibilité
        /// <summary>
        /// Vérifie pour le code spécifié s'il existe des utilisateurs qui ont ce code
        /// </summary>
        /// <param name="code">Le code à vérifier</param>        
        /// <returns>BusinessResult contenant true s'il existe des utilisateurs avec le code de l'utilisateur, sinon false</returns>
        public BusinessResult<bool> CodeUtilisateurExiste(string code)
        {
            // Null connection: the data layer opens its own.
            return this.CodeUtilisateurExiste(code, null);
        }
        #endregion

        /// <summary>
        /// Vérifie pour le code spécifié s'il existe des utilisateurs qui ont ce code
        /// </summary>
        /// <param name="code">Le code à vérifier</param>
        /// <param name="connexion">La connexion</param>        
        /// <returns>BusinessResult contenant true s'il existe des utilisateurs avec le code de l'utilisateur, sinon false</returns>
        public BusinessResult<bool> CodeUtilisateurExiste(string code, ConnectBase connexion)
        {
            return UtilisateursDalSql.CodeUtilisateurExiste(code, connexion);
        }

        /// <summary>
        /// Permet d'obtenir les applications sur lesquelles l'utilisateur associé à la personne physique spécifiée
        /// a un rôle valide.
        /// </summary>        
        /// <returns>BusinessResult</returns>
        public BusinessResult<IEnumerable<CFGIP.Common.Application>> ObtenirApplicationsUtilisateurPourPersonnePhysique(Guid personnePhysiqueId)
        {
            // An empty id is rejected up front, so the lookup never runs with Guid.Empty.
            if (GuidHelper.IsNullOrEmpty(personnePhysiqueId))
            {
                throw new ArgumentNullException("personnePhysiqueId");
            }
            BusinessResult<IEnumerable<CFGIP.Common.Application>> br = new BusinessResult<IEnumerable<CFGIP.Common.Application>>();
            // The user id is resolved from the person id. A failed lookup is returned as is, with
            // no application list.
            BusinessResult<Guid> idUtilisateur = new UtilisateursService().LireUtilisateurIdPourTiersId(personnePhysiqueId);
            br.Merge(idUtilisateur);
            if (!br.IsSuccess)
            {
                return br;
            }
            // The applications come from a fresh result, so messages from the id lookup are not
            // carried into it.
            return this.ObtenirApplicationsUtilisateur(idUtilisateur.Value);
        }

        #region surcharges compatibilité
        /// <summary>
        /// Modifie le mot de passe d'un utilisateur associé à une personne physique
        /// </summary>
        /// <param name="personnePhysiqueId">Le PersonnePhsysqueId</param>
        /// <param name="motDePasseCrypte">le nouveau mot de passe</param>        
        /// <returns>BusinessResult</returns>
        public BusinessResult ModifierMotDePasseUtilisateurPourPersonnePhysique(Guid personnePhysiqueId, string motDePasseCrypte)
        {
            return this.ModifierMotDePasseUtilisateurPourPersonnePhysique(personnePhysiqueId, motDePasseCrypte, TypeMotDePasse.DecryptageMobile);
        }
        #endregion

        /// <summary>
        /// Modifie le mot de passe d'un utilisateur associé à une personne physique
        /// </summary>
        /// <param name="personnePhysiqueId">Le PersonnePhsysqueId</param>
        /// <param name="motDePasse">le nouveau mot de passe</param>        
        /// <returns>BusinessResult</returns>
        public BusinessResult ModifierMotDePasseUtilisateurPourPersonnePhysique(Guid personnePhysiqueId, string motDePasse, TypeMotDePasse typeMotDePasse)
        {
            // Both the password and the person id are required. Either missing throws rather than
            // returning a failed result.
            if (EnumerableHelper.IsNullOrEmpty(motDePasse))
            {
                throw new ArgumentNullException("motDePasse");
            }
            if (GuidHelper.IsNullOrEmpty(personnePhysiqueId))
            {
                throw new ArgumentNullException("personnePhysiqueId");
            }
            BusinessResult br = new BusinessResult();
            BusinessResult<Guid> idUtilisateur = new UtilisateursService().LireUtilisateurIdPourTiersId(personnePhysiqueId);            
            br.Merge(idUtilisateur);
            if (!br.IsSuccess)
            {
                return br;
            }
            // A person with no linked user gets no password change, and the result stays a
            // success. Callers cannot tell this apart from a real change.
            if (GuidHelper.IsNullOrEmpty(idUtilisateur.Value) == false)
            {                
                br.Merge(this.ModifierMotDePasseUtilisateur(idUtilisateur.Value, motDePasse, typeMotDePasse));
            }
            return br;
        }

        /// <summary>
        /// Saves users together with the employee record each one maps to, in three passes:
        /// deletions first, then additions, then changes. All lookups and conversions happen before
        /// the session opens, so the writes run back to back once it is open.
        /// </summary>
        public BusinessResult EnregistrerUtilisateurAvecCollaborateur(
            List<Utilisateur> listeAjouterUtilisateur, 
            List<Utilisateur> listeModifierUtilisateur,            
            List<Utilisateur> listeSupprimerUtilisateur,
            ContenuUtilisateur contenuUtilisateur,            
            Application application)
        {
            BusinessResult br = new BusinessResult();
            ConnectBase connexion = null;

            List<Collaborateur> listeAjouterCollaborateur = new List<Collaborateur>();
            List<Collaborateur> listeModifierCollaborateur = new List<Collaborateur>();
            List<Collaborateur> listeSupprimerCollaborateur = new List<Collaborateur>();

            List<Guid> listeSupprimerUtilisateurId = new List<Guid>();

            CollaborateurService collaborateurService = new CollaborateurService();

            BusinessResult<Collaborateur> retourCollaborateur;

            // Only ids that are neither null nor empty reach the bulk user delete. A user without
            // an id can still go through the employee lookup in the deletion loop below.
            listeSupprimerUtilisateurId = listeSupprimerUtilisateur
                .Where(p => !GuidHelper.IsNullOrEmpty(p.Id))
                .Select(p => p.Id).ToList();

            #region Création des Collaborateur
            Collaborateur collaborateur;

            //Boucle pour ajouter
            foreach (Utilisateur utilisateur in listeAjouterUtilisateur)
            {
                collaborateur = new Collaborateur();

                listeAjouterCollaborateur.Add(CollaborateurRules.UtilisateurVersCollaborateur(collaborateur, utilisateur));
            }

            //Boucle pour modifier
            foreach (Utilisateur utilisateur in listeModifierUtilisateur)
            {
                retourCollaborateur = collaborateurService.LireCollaborateurParUtilisateurId(utilisateur.Id);
                br.Merge(retourCollaborateur);

                if (retourCollaborateur.IsSuccess
                    && retourCollaborateur.Value != null)
                {
                    listeModifierCollaborateur.Add(CollaborateurRules.UtilisateurVersCollaborateur(retourCollaborateur.Value, utilisateur));
                }
            }

            //Boucle pour Supprimer
            foreach (Utilisateur utilisateur in listeSupprimerUtilisateur)
            {
                retourCollaborateur = collaborateurService.LireCollaborateurParUtilisateurId(utilisateur.Id);
                br.Merge(retourCollaborateur);

                if (retourCollaborateur.IsSuccess
                    && retourCollaborateur.Value != null)
                {
                    listeSupprimerCollaborateur.Add(CollaborateurRules.UtilisateurVersCollaborateur(retourCollaborateur.Value, utilisateur));
                }
                
            }
            #endregion

            //Creation de la session
            using (CFGIPDataAccessSession accessSession = new CFGIPDataAccessSession(connexion, br))
            {
                //Partie suppresion
                if (!EnumerableHelper.IsNullOrEmpty(listeSupprimerUtilisateur))
                {
                    // Each employee is removed before its person record, and both before the user
                    // rows. The loop stops at the first failure, so later employees stay
                    // untouched.
                    foreach (Collaborateur collaborateurASupprimer in listeSupprimerCollaborateur)
                    {
                        if (!br.IsSuccess)
                        {
                            break;
                        }

                        //supprimer collaborateur
                        CollaborateurDalSql.SupprimerCollaborateur(collaborateurASupprimer.Id, connexion, br);

                        // The person record is removed with the employee's own id, so the two
                        // share one identifier here. It is skipped when removing the employee
                        // failed.
                        if (br.IsSuccess)
                        {
                            //supprimer personne physique
                            new PersonnePhysiqueService().SupprimerPersonnePhysique(collaborateurASupprimer.Id, connexion, br);
                        }
                    }

                    // The user rows are removed only when every employee and person removal above
                    // succeeded.
                    if (br.IsSuccess)
                    {
                        //Suppression des utilisateur
                        br.Merge(UtilisateursDalSql.SupprimeUtilisateurs(listeSupprimerUtilisateurId, connexion));
                    }
                }

                // Employees are written in one batch before the per-user role and company rows.
                // Each of those rows is written only while br is still a success.
                if (!EnumerableHelper.IsNullOrEmpty(listeAjouterUtilisateur))
                {
                    if (br.IsSuccess)
                    {
                        //Ajouter les collaborateurs
                        br.Merge(collaborateurService.EnregistrerCollaborateurs(listeAjouterCollaborateur, connexion));
                    }

                    foreach (Utilisateur utilisateur in listeAjouterUtilisateur)
                    {
                        if (!br.IsSuccess)
                        {
                            break;
                        }

                        UtilisateursDalSql.AjouterUtilisateurRoleEntreprise(utilisateur, contenuUtilisateur, application,connexion, br);
                    }
                }

                // The user rows are updated before their employees. The employee loop stops as
                // soon as br reports a failure.
                if (!EnumerableHelper.IsNullOrEmpty(listeModifierUtilisateur))
                {
                    if (br.IsSuccess)
                    {
                        br.Merge(UtilisateursDalSql.ModifieUtilisateurs(
                            listeModifierUtilisateur,
                            contenuUtilisateur, 
                            application,
                            connexion));
                    }
                    foreach (Collaborateur collaborateurAModifier in listeModifierCollaborateur)
                    {
                        if (!br.IsSuccess)
                        {
                            break;
                        }

                        CollaborateurDalSql.ModifieCollaborateur(collaborateurAModifier, null, br);
                    }                    
                }
                // Commit only on full success. Otherwise the session ends without Complete and the
                // writes are not kept.
                if (br.IsSuccess)
                {
                    accessSession.Complete();
                }
            }
            return br;
        }

        /// <summary>
        /// Reads one user with only the parts named in contenuACharger.
        /// </summary>
        public BusinessResult<Utilisateur> LireUtilisateur(
            Guid utilisateurId, 
            ContenuUtilisateur contenuACharger)
        {
            return LireUtilisateur(utilisateurId, contenuACharger, null);
        }

        public BusinessResult<Utilisateur> LireUtilisateur(
            Guid utilisateurId,
            ContenuUtilisateur contenuACharger, 
            ConnectBase connexion)
        {
            return (Dal.UtilisateursDalSql.LireUtilisateur(utilisateurId, contenuACharger, connexion));
        }

        /// <summary>
        /// Vérifie si l'utilisateur a une licence en consultation seule
        /// </summary>
        /// <returns>BusinessResult contenant un booléen en valeur de retour</returns>
        public BusinessResult<bool> EstUtilisateurEnConsultationSeule(Guid utilisateurId)
        {
            return UtilisateursDalSql.EstUtilisateurEnConsultationSeule(utilisateurId);
        }

        /// <summary>
        /// Liste des entreprises avec seulement les informations d'entreprise pour l'application spécifiée
        /// Utilisée pour afficher la liste déroulante des entreprises dans la barre de boutons
        /// </summary>
        #region surcharges compatibilité
        public BusinessResult<List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesSimples(
            CFGIP.Common.Application applicationsConcernees)
        {
            // Null connection: the data layer opens its own.
            return LireListeEntreprisesSimples(applicationsConcernees, null);
        }
        #endregion

        public BusinessResult<List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesSimples(
            CFGIP.Common.Application applicationsConcernees,
            ConnectBase connexion)
        {
            return UtilisateursDalSql.LireListeEntreprisesSimples(applicationsConcernees, connexion);
        }

        /// <summary>
        /// Liste des entreprises+établissements avec seulement les informations d'entreprise 
        /// pour l'application spécifiée
        /// Utilisée pour afficher la liste déroulante des entreprises+établissements dans la barre de boutons
        /// </summary>
        #region surcharges compatibilité
        public BusinessResult<List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesEtablissementsSimples(CFGIP.Common.Application applicationsConcernees)
        {
            // Null connection: the data layer opens its own.
            return LireListeEntreprisesEtablissementsSimples(applicationsConcernees, null);
        }
        #endregion

        public BusinessResult<List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesEtablissementsSimples(
            CFGIP.Common.Application applicationsConcernees,
            ConnectBase connexion)
        {
            return UtilisateursDalSql.LireListeEntreprisesEtablissementsSimples(applicationsConcernees, connexion);
        }

        /// <summary>
        /// Lit un utilisateur lié à l'une des applications données, avec le contenu demandé limité à ces applications.
        /// </summary>
        public BusinessResult<Utilisateur> LireUtilisateurApplication(Guid utilisateurId, CFGIP.Common.Application applicationsConcernees, ContenuUtilisateur contenuACharger)
        {
            return UtilisateursDalSql.LireUtilisateurApplication(utilisateurId, applicationsConcernees, contenuACharger, null);
        }

        /// <summary>
        /// Met à jour les mots de passe des utilisateurs (dictionnaire utilisateur Id / identification portant le mot de passe).
        /// </summary>
        public BusinessResult MettreAJourMotDePasseUtilisateurs(Dictionary<Guid, IdentificationUtilisateur> dicoUtilIdentification)
        {
            return this.ModifierMotDePasseUtilisateurs(dicoUtilIdentification.ToDictionary(p => p.Key, p => p.Value?.Password));
        }

        /// <summary>
        /// Enregistre l'utilisateur technique de InvoiceSync
        /// </summary>
        public BusinessResult EnregistrerUtilisateurTechniqueInvoiceSync(Utilisateur utilisateurTechnique)
        {
            return UtilisateursDalSql.EnregistrerUtilisateurTechnique(utilisateurTechnique);
        }

        /// <summary>
        /// Lire la liste des utilisateurs techniques
        /// </summary>
        public BusinessResult<List<Utilisateur>> LireListeUtilisateurTechnique()
        {
            return UtilisateursDalSql.LireListeUtilisateurTechnique(ServiceContext.Current.DomainId);
        }

        /// <summary>
        /// Vérifier si un autre utilisateur est enregistré avec la même adresse mail
        /// </summary>
        public BusinessResult VerifieUniciteMailUtilisateur(string email)
        {
            return UtilisateursDalSql.VerifieUniciteMailUtilisateur(email);
        }

        /// <summary>
        /// Enregistre l'identifiant Azure (ObjectId) de l'utilisateur
        /// </summary>
        public BusinessResult MettreAJourObjectId(Guid userId, Guid objectId)
        {
            return UtilisateursDalSql.MettreAJourObjectId(userId, objectId);
        }
    }
}

#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.CFGIP.General.Contracts;


#endregion

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Classe CollaborateurService.
    /// </summary>
    [CLSCompliant(false)]
	public class CollaborateurService : ServiceModel.ServiceBase, ICollaborateurService 
	{  
        /// <summary>
        /// Effectue l'enregistrement d'un collaborateur avec enregistrement en fonction du statut BellaTroJour de l'objet
        /// </summary>
        /// <param name="collaborateur">L'objet métier 'Collaborateur' utilisé pour l'enregistrement</param>
        /// <param name="businessResult">Objet contenant la liste des messages d'erreur</param>
        public void EnregistrerCollaborateur(Collaborateur collaborateur, out BusinessResult businessResult)
        {
            // A null connection is passed on, and the returned result replaces whatever the out
            // parameter held.
            businessResult = EnregistrerCollaborateur(collaborateur, null);
        }

        /// <summary>
        /// Effectue l'enregistrement d'un collaborateur avec enregistrement en fonction du statut BellaTroJour de l'objet, retourne un businessResult
        /// </summary>
        /// <param name="collaborateur">L'objet métier 'Collaborateur' utilisé pour l'enregistrement</param>
        public Lanlavik.Data.BusinessResult EnregistrerCollaborateur(Collaborateur collaborateur)
        {
            // A null connection is passed on, with the default CryptageAvecGestionActif password
            // handling.
            return EnregistrerCollaborateur(collaborateur, null);
        }

        /// <summary>
        /// Effectue l'enregistrement d'un collaborateur
        /// </summary>
        /// <param name="collaborateur">L'objet métier 'Collaborateur' utilisé pour l'enregistrement</param>
        /// <param name="connexion">La connexion à utiliser</param>
        /// <param name="businessResult">Objet contenant la liste des messages d'erreur</param>
        /// <param name="typeMotDePasse">le type de mot de passe</param>
        public void EnregistrerCollaborateur(Collaborateur collaborateur, ConnectBase connexion, BusinessResult businessResult, TypeMotDePasse typeMotDePasse = TypeMotDePasse.CryptageAvecGestionActif)
        {
            // The single record is wrapped in a one-element list so that single and bulk saves go
            // through the same bulk path.
            List<Collaborateur> listeCollabo = new List<Collaborateur>();
            listeCollabo.Add(collaborateur);
            // Merge keeps any messages the caller already put in businessResult and adds the save
            // messages, instead of replacing them.
            businessResult.Merge(EnregistrerCollaborateurs(listeCollabo, connexion, typeMotDePasse));
        }

        /// <summary>
        /// Effectue l'enregistrement d'un collaborateur, retourne un businessResult
        /// </summary>
        /// <param name="collaborateur">L'objet métier 'Collaborateur' utilisé pour l'enregistrement</param>
        /// <param name="connexion">La connexion à utiliser</param>
        public BusinessResult EnregistrerCollaborateur(Collaborateur collaborateur, ConnectBase connexion)
        {
            // Same one-element list as the void overload, but the result is returned rather than
            // merged into a caller object.
            List<Collaborateur> listeCollabo = new List<Collaborateur>();
            listeCollabo.Add(collaborateur);
            // This overload always saves with CryptageAvecGestionActif; callers needing another
            // password handling must use the overload taking typeMotDePasse.
            return EnregistrerCollaborateurs(listeCollabo, connexion, TypeMotDePasse.CryptageAvecGestionActif);
        }

        /// <summary>
        /// Enregistrement en masse des collaborateurs
        /// </summary>
        /// <param name="listeCollaborateurs">Liste des collaborateurs à enregistrer</param>
        /// <param name="connexion">la connexion à utiliser</param>
        /// <param name="businessResult">Les messages d'erreurs de l'enregistrement</param>
        public void EnregistrerCollaborateurs(List<Collaborateur> listeCollaborateurs, ConnectBase connexion, BusinessResult businessResult)
        {
            // This overload gives no choice of password handling: it always passes
            // CryptageAvecGestionActif, and its messages are merged into the caller's
            // businessResult.
            businessResult.Merge(CollaborateurDalSql.EnregistrerCollaborateurs(listeCollaborateurs, connexion, TypeMotDePasse.CryptageAvecGestionActif));
        }

        /// <summary>
        /// Enregistrement en masse des collaborateurs
        /// </summary>
        /// <param name="listeCollaborateurs">Liste des collaborateurs à enregistrer</param>
        /// <param name="connexion">la connexion à utiliser</param>
        /// <param name="typeMotDePasse">le type de mot de passe</param>
        public BusinessResult EnregistrerCollaborateurs(List<Collaborateur> listeCollaborateurs, ConnectBase connexion, TypeMotDePasse typeMotDePasse = TypeMotDePasse.CryptageAvecGestionActif)
        {
           // The password handling defaults to CryptageAvecGestionActif when the caller omits it,
           // matching the other save overloads.
           return CollaborateurDalSql.EnregistrerCollaborateurs(listeCollaborateurs, connexion, typeMotDePasse);
        }


        /// <summary>
        /// Effectue la suppression d'un collaborateur
        /// </summary>
        /// <param name="idCollaborateur">Identifiant unique du collaborateur</param>
        /// <param name="connexion">La connexion à utiliser</param>
        /// <param name="businessResult">Objet contenant la liste des messages d'erreur</param>
        [Obsolete("Méthode obsolete depuis la version 12.0.0", true)]
        public void SupprimeCollaborateur(Guid idCollaborateur, ConnectBase connexion, BusinessResult businessResult)
        {
            // Marked obsolete with error set to true, so any call to this method fails to compile.
            CollaborateurDalSql.SupprimerCollaborateur(idCollaborateur, connexion, businessResult);
        }
        
        /// <summary>
        /// Modifie un collaborateur
        /// </summary>
        /// <param name="collaborateur">Le collaborateur à modifier</param>
        /// <param name="connexion">La connexion à utiliser</param>
        /// <param name="businessResult">Le controleur de message</param>
        [Obsolete("Méthode obsolete depuis la 18.33.0.0",true)]
        public static void ModifieCollaborateur(Collaborateur collaborateur, ConnectBase connexion, BusinessResult businessResult)
        {
            // Static and marked obsolete with error set to true, so any call to this method fails
            // to compile.
            CollaborateurDalSql.ModifieCollaborateur(collaborateur, connexion, businessResult);
        }
        
        /// <summary>
        /// Recodifier le collaborateur identifié par l'idCollaborateur avec le nouveau code
        /// </summary>
        /// <param name="idCollaborateur">Identifiant unique de la personne physique(collaborateur)</param>
        /// <param name="nouveauCode">Le nouveau code</param>
        /// <param name="connexion">La connexion à utiliser</param>
        /// <param name="businessResult">Objet contenant la liste des messages d'erreur</param>
        public void RecodifierCollaborateur(Guid idCollaborateur, String nouveauCode, ConnectBase connexion, BusinessResult businessResult)
        {
            // Messages from the renaming go into the caller's businessResult; nothing is returned.
            CollaborateurDalSql.RecodifierCollaborateur(idCollaborateur, nouveauCode, connexion, businessResult);
        }

		/// <summary>
        /// Test d'existence du Collaborateur passé en paramètre.
        /// </summary>
        /// <param name="idCollaborateur">Identifiant unique du collaborateur à tester</param>
        /// <returns>BusinessResult d'un bool qui détermine si le collaborateur dont l'id est passé existe</returns>
        public BusinessResult<Boolean> CollaborateurExiste(Guid idCollaborateur)
        {
            BusinessResult<Boolean> businessResult = new BusinessResult<Boolean>();
            // A null connection is passed, and DAL messages are written into the same result that
            // carries the boolean.
            Boolean result = CollaborateurDalSql.CollaborateurExiste(idCollaborateur, null, businessResult);
            // The value is set even if the DAL added error messages, so callers should check
            // IsSuccess before trusting it.
            businessResult.Value = result;
            return businessResult;
        }

        /// <summary>
        /// Enregistre le collaborateur à partir de l'objet métier collaborateur sans enregistrer les informations de l'utilisateur.
        /// </summary>
        /// <param name="collaborateur">Le collaborateur enregistré</param>
        public BusinessResult EnregistrerCollaborateurSansUtilisateur(Collaborateur collaborateur)
        {
            // No connection and no password handling are passed here, unlike the other save
            // methods.
            return Lanlavik.CFGIP.General.Tiers.CollaborateurDalSql.EnregistrerCollaborateurSansUtilisateur(collaborateur);
        }
        
		/// <summary>
		/// Lire un collaborateur par son identifiant.
		/// </summary>
		/// <param name="idPersonnePhysique">identifiant de la personne physique</param>
		/// <returns>Collaborateur</returns>
		public BusinessResult<Collaborateur> LireCollaborateurParId(Guid idPersonnePhysique)
		{
            BusinessResult<Collaborateur> resultat = CollaborateurDalSql.LireCollaborateurParId(idPersonnePhysique);
            // A failed collaborator read returns at once, and the natural-person service is never
            // called in that case.
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            
            // A new natural-person service is created on every call; no instance is kept on this
            // service.
            PersonnePhysiqueService service = new PersonnePhysiqueService();

            BusinessResult<PersonnePhysique> resultatPersonnePhysique = service.LirePersonnePhysique(idPersonnePhysique);
            // Messages from the natural-person read are merged into the collaborator result, so a
            // failed natural-person read makes the whole result fail even though the collaborator
            // row itself was read.
            resultat.Merge(resultatPersonnePhysique);
            if (!resultat.IsSuccess && resultat.Value != null)
            {
                return resultat;
            }
            
            // Chargement de ses données liées à la personne physique;
            CollaborateurRules.CompleterCollaborateurAvecPersonnePhysique(resultat.Value, resultatPersonnePhysique.Value);
                 
			return resultat;
		}

        /// <summary>
        /// Lire un collaborateur par l'identifiant Utilisateur.
        /// </summary>
        /// <param name="utilisateurId">Identifiant de l'utilisateur</param>
        /// <returns>Collaborateur</returns>
        public Lanlavik.Data.BusinessResult<Collaborateur> LireCollaborateurParUtilisateurId(Guid utilisateurId)
        {
            // Returned as is from the DAL, without the natural-person completion that
            // LireCollaborateurParId does.
            return Lanlavik.CFGIP.General.Tiers.CollaborateurDalSql.LireCollaborateurParUtilisateurId(utilisateurId);
        }

        /// <summary>
        /// Lire la liste de tous les collaborateurs.
        /// </summary>
        /// <returns>Résultat métier contenant la liste de tous les collaborateurs.</returns>
        public Lanlavik.Data.BusinessResult<IEnumerable<Lanlavik.CFGIP.General.Tiers.Collaborateur>> LireListeCollaborateur()
        {
            // The list comes as is from the DAL, without the natural-person completion that
            // LireCollaborateurParId does.
            return Lanlavik.CFGIP.General.Tiers.CollaborateurDalSql.LireListeCollaborateur();
        }

        /// <summary>
        /// Lire de collaborateur commentaire
        /// </summary>
        /// <param name="collaborateurId">Identifiant du collaborateur</param>
        public BusinessResult<string> LireCollaborateurCommentaire(Guid collaborateurId)
        {
            return CollaborateurDalSql.LireCollaborateurCommentaire(collaborateurId);
        }
    }
}

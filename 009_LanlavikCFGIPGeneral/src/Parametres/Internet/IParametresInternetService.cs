using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Service en charge de la lecture et l'écriture des paramètres Internet dans i-Series
    /// </summary>
    [ServiceContract]
    [ServiceModel.StandardFaults]
    public interface IParametresInternetService : ServiceModel.IServiceBase
    {
        /// <summary>
        /// Lit les paramètres de mail généraux dans le data cube
        /// </summary>
        [OperationContract]
        BusinessResult<ParametrageGeneralEnvoiMail> LireParametrageGeneralMail();

        /// <summary>
        /// Lit les paramètres de la notification du mail dans le data cube
        /// </summary>
        [OperationContract]
        BusinessResult<ParametrageNotificationEnvoiMail> LireParametrageNotificationMail();

        /// <summary>
        /// Vérifie si le paramètrage existe déjà
        /// </summary>
        /// <param name="id">Identifiant du paramètrage</param>
        /// <returns>True si le paramètrage existe déjà</returns>
        [OperationContract]
        BusinessResult<bool> ParametrageGeneralMailExiste(Guid id);

        /// <summary>
        /// Enregistre les paramètres mail d'administration
        /// </summary>
        /// <param name="parametre">Le paramètre à enregistrer en base de donnée</param>
        [OperationContract]
        BusinessResult EnregistrerParametrageGeneralMail(ParametrageGeneralEnvoiMail parametre);

        /// <summary>
        /// Vérifie si le paramètrage existe déjà
        /// </summary>
        /// <param name="id">Identifiant du paramètrage</param>
        /// <returns>True si le paramètrage existe déjà</returns>
        [OperationContract]
        BusinessResult<bool> ParametrageNotificationiMailExiste(Guid id);

        /// <summary>
        /// Enregistre les paramètres mail de notification
        /// </summary>
        /// <param name="parametre">Le paramètre à enregistrer en base de donnée</param>
        [OperationContract]
        BusinessResult EnregistrerParametrageNotificationMail(ParametrageNotificationEnvoiMail parametre);
        
        /// <summary>
        /// Lit les paramètres internet mail et l'url min dans le data cube sous forme d'objet parametrage internet
        /// </summary>
        /// <returns>busines result contenant le parametrage internet données pour la lecture en data cube</returns>
        [OperationContract]
        BusinessResult<ParametrageInternet> LireParametrageInternet();

        /// <summary>
        /// Recupère parametrage identifiant mail envoi pour l'utilisateur du devis en cours
        /// </summary>
        /// <returns>L'identifiant de parametrage mail</returns>
        [OperationContract]
        BusinessResult<Guid> LireParametrageMailPourUtilisateur();

        /// <summary>
        /// Met a jour le paramétrage mail pour l'utilisateur option a ajouter ou modifier
        /// </summary>
        [OperationContract]
        BusinessResult UtilisateurParametreMailAjouterOuModifier(Guid parametrageId);

        /// <summary>
        /// Ajouter le paramétrage mail pour l'utilisateur
        /// </summary>
        [OperationContract]
        BusinessResult UtilisateurParametreMailAjouterPourUtilisateur(Guid parametrageId, Guid utilisateurId);

        /// <summary>
        /// créer une copie du paramétrage mail pour l'utilisateur
        /// </summary>
        [OperationContract]
        BusinessResult UtilisateurParametreMailDupliquer(Guid parametrageId);

        /// <summary>
        /// vérifie si un paramétrage mail existe pour un utilisateur
        /// </summary>
        [OperationContract]
        BusinessResult<bool> ParametreMailExistePourPlusieursUtilisateurs(Guid parametrageId);

        /// <summary>
        /// lit la liste des parametrages MAIL partagées dont l'utilsateur a accès
        /// </summary>
        /// <returns>la liste contenant les paramétrage mail</returns>
        [OperationContract]
        BusinessResult<List<Guid>> LireParametragesMailPourUtilisateur();

        /// <summary>
        /// Met a jour le paramétrage mail pour l'utilisateur option a ajouter
        /// </summary>
        [OperationContract]
        BusinessResult UtilisateurParametresMailAjouter(List<Guid> parametragesIds);

        /// <summary>
        /// Met a jour le paramétrage mail pour l'utilisateur option a supprimer
        /// </summary>
        [OperationContract]
        BusinessResult UtilisateurParametresMailSupprimer(List<Guid> parametragesIds);

        /// <summary>
        /// Méthode pour enregistrer les paramètres E-mail
        /// </summary>
        /// <param name="parametreMail">Les paramètres de messagerie à enregistrer </param>
        /// <returns>
        /// En cas d'ajout : le Guid du paramétrage E-Mail qui vient d'être ajouté
        /// </returns>
        /// <remarks> En cas de modification, hormis les messages d'erreurs, rien n'est retourné</remarks>
        [OperationContract]
        BusinessResult<Guid> EnregistreParametresMail(Lanlavik.Data.Messaging.MessagingParameter parametreMail);
    }
}

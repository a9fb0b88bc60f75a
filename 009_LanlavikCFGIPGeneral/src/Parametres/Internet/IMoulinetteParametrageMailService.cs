using System;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Service en charge de la lecture et l'écriture des paramètres Internet de i-Series spécifiquement liés
    /// au le paramétrage de mail
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IMoulinetteParametrageMailService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Lit que les paramètres internet sur les mails dans le data cube
        /// </summary>
        [OperationContract]
        Data.BusinessResult<ParametrageInternet> LireParametrageInternet();

        /// <summary>
        /// Vérifie que le paramètrage existe déjà
        /// </summary>
        /// <param name="id">Identifiant du paramètrage</param>
        /// <returns>True si le paramètrage existe déjà</returns>
        [OperationContract]
        Data.BusinessResult<bool> ParametrageGeneralMailExiste(Guid id);

        /// <summary>
        /// Enregistre les paramètres mail d'administration
        /// </summary>
        /// <param name="parametre">Le paramètre à enregistrer en base de donnée</param>
        [OperationContract]
        Data.BusinessResult EnregistrerParametrageGeneralMail(ParametrageGeneralEnvoiMail parametre);

        /// <summary>
        /// Enregistre les paramètres mail de notification
        /// </summary>
        /// <param name="parametre">Le paramètre à enregistrer en base de donnée</param>
        [OperationContract]
        Data.BusinessResult EnregistrerParametrageNotificationMail(ParametrageNotificationEnvoiMail parametre);
    }
}

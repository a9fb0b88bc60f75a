namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat du service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEnvoyeurMailFacturationInitialisationDossierService : IServiceBase
    {
        /// <summary>
        /// Envoyer un mail pour l'initialisation d'un dossier sur FAH
        /// </summary>
        /// <param name="paramContenu">Paramètre contenant les infos nécessaires au contenu du mail.</param>
        /// <param name="listeDestinataire">Liste des destinataires.</param>
        /// <returns>Un businessResult retournant les erreurs eventuelles</returns>
        [OperationContract]
        BusinessResult EnvoyerMail(ParamContenuMailInitialisationDossier paramContenu, IEnumerable<string> listeDestinataire);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat du service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEnvoyeurMailPublicationTortaLiaService : IServiceBase
    {
        /// <summary>
        /// Envoyer un mail pour l'initialisation de la facturation marché du dossier en cours
        /// </summary>
        /// <param name="resultatPublicationTortaliaLive">La fonctionnalité via laquelle est demandé l'envoi du mail</param>
        /// <param name="listeDestinataire">Liste des destinataires</param>
        /// <returns>Le businessResult résultat du service</returns>
        [OperationContract]
        BusinessResult EnvoyerMail(ResultatPublicationTortaliaLive resultatPublicationTortaliaLive, IEnumerable<string> listeDestinataire);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    using System.ServiceModel;
    using Lanlavik.CFGIP.General.Parametres.Internet;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat du service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametrageMailInitialisationDossierService : IServiceBase
    {
        /// <summary>
        /// Récupérer le parametrage pour la notification du mail d'initialisation dossier
        /// </summary>
        /// <returns>Le paramétrage</returns>
        [OperationContract]
        BusinessResult<ParametrageNotificationEnvoiMail> ObtenirParametrage();
    }
}

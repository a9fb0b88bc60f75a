namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Interface du service de transfert d'écritures des immobilisations
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfertEcrituresImmobilisationsService : IServiceBase
    {
        /// <summary>
        /// Transférer les écritures d'immobilisations.
        /// </summary>
        /// <param name="idDossier">L'identifiant du dossier.</param>
        /// <param name="idExercice">L'identifiant de l'exercice.</param>
        /// <param name="codeExercice">Le code exercice.</param>
        /// <param name="codeJournal">Le code journal des entrées des immobilisations.</param>
        /// <param name="token">Le token nécéssaire pour l'appel du service (instanciations de la plateforme ne derrière l'appel d'origine)</param>
        /// <param name="accountingPeriodId">Id de la période.</param>
        /// <param name="accountingFileId">Id de l'entity AccountingFile.</param>
        /// <param name="codeColla">Le code collaboratif.</param>
        /// <param name="codeDossier">Le code dossier.</param>
        /// <returns>Retourne le rapport de traitement de l'opération</returns>
        [OperationContract]
        BusinessResult<Guid> Transferer(Guid idDossier, Guid idExercice, int codeExercice, string codeJournal, string token, Guid accountingPeriodId, Guid accountingFileId, string codeColla, string codeDossier);
    }
}

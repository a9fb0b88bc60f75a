using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Service externe des journaux d'une entreprise - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IJournalServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge la liste de journaux appartenant à une entreprise.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<JournalV1>> ChargerListeJournal(ExternalContextV1 context, Guid entrepriseId, Guid? exerciceId);

        /// <summary>
        /// Charge la liste des journaux étalons d'une entreprise.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<JournalV1>> ChargerListeJournalEtalon(ExternalContextV1 context, Guid entrepriseId);

        /// <summary>
        /// Contrôle la validité d'un journal.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<int> ControlerJournal(ExternalContextV1 context, string codeDossier, int codeExercice, string codeJournal, int ctrleAutoModif);

        /// <summary>
        /// Crée le journal depuis l'étalon s'il n'existe pas.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 CreerJournalEnAutomatique(ExternalContextV1 context, string codeDossier, int codeExo, string codeJournal);

        /// <summary>
        /// Charge un journal d'une entreprise par son code.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<JournalV1> ChargerJournal(ExternalContextV1 context, Guid entrepriseId, int codeExo, string codeJournal);

        /// <summary>
        /// Code du premier journal dont le compte de contrepartie est le compte donné.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<string> ObtenirPremierJnlCptContrepartie(ExternalContextV1 context, Guid entrepriseId, int codeExo, string codeCpte);

        /// <summary>
        /// Charge un journal d'un dossier par son identifiant.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<JournalV1> ChargerJournalDossierParId(ExternalContextV1 context, Guid dossierId, Guid? exerciceId, Guid journalId);
    }
}

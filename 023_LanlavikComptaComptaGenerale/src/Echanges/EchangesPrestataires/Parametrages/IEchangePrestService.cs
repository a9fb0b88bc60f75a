/*
 * Declares the service contract for exchanges with a provider: sending and receiving data in the
 * V13, COFTW and Demat formats, selecting lettered or pointed movements, loading and saving
 * exchange settings and preferences, filing documents and checking for duplicate bank accounts.
 * Every operation returns a BusinessResult, and every send or receive call takes a format context
 * plus a Guid that identifies the processing run.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
    [ServiceContract]
    [StandardFaults]
    public interface IEchangePrestService : IServiceBase
    {
        /// <summary>
        /// Send operations take an SQL-to-file context, and the matching receive operations take
        /// the reverse file-to-SQL context for the same format.
        /// </summary>
        [OperationContract]
        BusinessResult<ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatV13(
            ContexteSQLVersFichierFormatV13EchangePrest contexte, Guid identifiantTraitement);

        [OperationContract]
        BusinessResult<ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatCOFTW(
            ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, Guid identifiantTraitement);

        /// <summary>
        /// The Demat send reuses the COFTW SQL-to-file context type, and the Demat receive reuses
        /// the COFTW file-to-SQL context and return type.
        /// </summary>
        [OperationContract]
        BusinessResult<ParametreRetourEchangePrest> EnvoyerEchangePrestataireDemat(
            ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, Guid identifiantTraitement);

        [OperationContract]
        BusinessResult<ParametreRetourEchangePrest> RecevoirEchangePrestataireFormatV13(
            ContexteFichierFormatV13VersSQLEchangePrest contexte, Guid identifiantTraitement);

        /// <summary>
        /// COFTW and Demat receives return ParametreRetourEchangePrestCOFTW, while the V13 receive
        /// and every send return ParametreRetourEchangePrest.
        /// </summary>
        [OperationContract]
        BusinessResult<ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireFormatCOFTW(
            ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, Guid identifiantTraitement);

        [OperationContract]
        BusinessResult<ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireDemat(
            ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, Guid identifiantTraitement);

        /// <summary>
        /// The two flags pass whether lettering and pointing are each ticked for sending, alongside
        /// the filter for the dossier.
        /// </summary>
        [OperationContract]
        BusinessResult<ListeMouvementSelectionneLettrePointeId> ChargerListeMvtIdLettrePointe(Guid dossierId,
            FiltreEchangesPrest filtre, bool estEnvoiLettrageCoche,
            bool estEnvoiPointageCoche);

        [OperationContract]
        BusinessResult EnregistrerPreferenceValeur(Guid dossierId,
            CO_PrefGenerale preference);

        [OperationContract]
        BusinessResult<ParametresEchangePrest> ChargerParametresEchangePrest(Guid dossierId);

        [OperationContract]
        BusinessResult EnregistrerParametresEchangePrest(ParametresEchangePrest parametresEchangePrest);

        /// <summary>
        /// Consolidation sends also reuse the COFTW SQL-to-file context type.
        /// </summary>
        [OperationContract]
        BusinessResult<ParametreRetourEchangePrest> EnvoyerEchangePrestataireConsolidation(
            ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, Guid identifiantTraitement);

        [OperationContract]
        BusinessResult<InfosClassementDocument> ClasserDocument(Guid dossierId, ParamDocumentGed parametrageGed,
            string repertoireTravail, List<ComptaGenerale.GED.Document> listeDocumentAClasser);

        /// <summary>
        /// This check is keyed by an enterprise identifier, not by the dossier identifier that the
        /// other dossier-scoped operations take.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> ExisteDoublonCompteBancaire(Guid entrepriseId);
    }
}

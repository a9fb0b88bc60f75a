/*
 * Declares two WCF contracts for provider exchanges: IEchangePrestService with thirteen
 * request-reply operations, and IEchangePrestStreamingService with one file import. In
 * IEchangePrestService the sending operations take a SQL-to-file context and the receiving
 * operations take a file-to-SQL context, each with an identifiantTraitement Guid. The exchange
 * operations return ParametreRetourEchangePrest, except the COFTW and Demat receivers, which
 * return ParametreRetourEchangePrestCOFTW. The remaining operations load settings by dossierId and
 * save them, load movement ids, store a preference, classify documents and answer a duplicate
 * check for an entrepriseId.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEchangePrestService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEchangePrestServiceDynamic_ForWCF {
        
        /// <summary>
        /// V13 is the only sender with its own context type. FormatCOFTW, Demat and Consolidation
        /// all take ContexteSQLVersFichierFormatCOFTWEchangePrest, so a change to that type affects
        /// all three.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatV13EchangePrest contexte, System.Guid identifiantTraitement);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement);

        /// <summary>
        /// The V13 receiver returns the plain ParametreRetourEchangePrest. The COFTW and Demat
        /// receivers below share ContexteFichierFormatCOFTWVersSQLEchangePrest and return
        /// ParametreRetourEchangePrestCOFTW, so their callers must read that other return type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> RecevoirEchangePrestataireFormatV13(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteFichierFormatV13VersSQLEchangePrest contexte, System.Guid identifiantTraitement);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireFormatCOFTW(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, System.Guid identifiantTraitement);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireDemat(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, System.Guid identifiantTraitement);

        /// <summary>
        /// estEnvoiLettrageCoche and estEnvoiPointageCoche are adjacent bools. Swapping them at a
        /// call site compiles and changes the request without any error.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ListeMouvementSelectionneLettrePointeId> ChargerListeMvtIdLettrePointe(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.FiltreEchangesPrest filtre, bool estEnvoiLettrageCoche, bool estEnvoiPointageCoche);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale preference);
        
        /// <summary>
        /// Loading finds settings by dossierId, while EnregistrerParametresEchangePrest takes only
        /// the ParametresEchangePrest object and no dossierId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ParametresEchangePrest> ChargerParametresEchangePrest(System.Guid dossierId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerParametresEchangePrest(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ParametresEchangePrest parametresEchangePrest);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ParametreRetourEchangePrest> EnvoyerEchangePrestataireConsolidation(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement);
        
        /// <summary>
        /// The documents travel as a List, sent as an array by the DataContractSerializer, together
        /// with the repertoireTravail string. A single InfosClassementDocument comes back in one
        /// BusinessResult for the whole batch.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.InfosClassementDocument> ClasserDocument(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.ParamDocumentGed parametrageGed, string repertoireTravail, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocumentAClasser);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteDoublonCompteBancaire(System.Guid entrepriseId);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEchangePrestStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEchangePrestStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// The streaming contract's only operation takes one ImportFichierParam and returns one
        /// RetourImportFichier directly, with no BusinessResult around it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.RetourImportFichier ImporterFichier(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.ImportFichierParam paramImport);
    }
}

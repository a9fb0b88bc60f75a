/*
 * Declares the WCF contract for database schema migration. It runs a migration and its pre and
 * post treatments, checks compatibility, reads schema versions and migration state, flags
 * migration errors per schema, and changes database modes. Return styles are mixed: some
 * operations wrap results in a BusinessResult, some return raw values such as a Dictionary or a
 * Version, and several are void and give no BusinessResult back. DonneEtatMigration reads a
 * TreatmentState by a treatment Guid.
 */
namespace Lanlavik.CFGIP.Common.MigrationBase {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;

    
    [System.ServiceModel.ServiceContractAttribute(Name="IMigrationBddService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IMigrationBddServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd);
        
        /// <summary>
        /// Not one-way, so the caller still waits for the reply even though the operation returns
        /// void; idRapportTraitement is supplied by the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void ExecutePrePostTraitements(PrePostTraitements typeTraitements, System.Collections.Generic.IEnumerable<string> radicauxApplications, System.Guid idRapportTraitement);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifieCompatibilite(System.Collections.Generic.List<SchemaMigrationBdd> listeSchemaMigrationBdd);
        
        /// <summary>
        /// Returns a Dictionary with a Version for each string key, not wrapped in a
        /// BusinessResult.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.Dictionary<string, System.Version> DonneVersionSchemas(string dataBaseName);
        
        [System.ServiceModel.OperationContractAttribute()]
        System.Version DonneVersionAttendueOutils();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> DonneEtatMigration(System.Guid idTraitement);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> GetErreurMigrationNOLOCK(string nomSchema);
        
        /// <summary>
        /// SetErreurMigration sets a bool for each schema name; ResetSetErreurMigration takes no
        /// arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void SetErreurMigration(string nomSchema, bool erreurMigration);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ResetSetErreurMigration();
        
        [System.ServiceModel.OperationContractAttribute()]
        void ChangeRCSIMode(string modeRCSI, string nomBaseLogique);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ChangeLockEscalationMode(string modeLockEscalation, string nomBaseLogique);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Version> DonneVersionActuelleSchema(string nomBaseLogiqueSql, string nomSchema);
        
        /// <summary>
        /// The NOLOCK variant takes only a schema name, whereas DonneVersionActuelleSchema also
        /// takes a logical database name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Version> DonneVersionActuelleSchemaNOLOCK(string nomSchema);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult PrepareMigration(string nomBaseLogique);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<BaseMigration>> AlimenteLibelleBases(System.Collections.Generic.List<BaseMigration> listeBases);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool EstContexteComptaGIGC();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult CheckConstraintsNotTrusted();
    }
}

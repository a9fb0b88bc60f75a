using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
  /// <summary>
  /// Proxy d'appel au service de migration
  /// </summary>
  public class ExecuteMigrationProxy : IExecuteMigration
  {
    /// <summary>
    /// Lance une migration
    /// </summary>
    /// <param name="schemaMigrationBdd">le schema à migrer</param>
    /// <returns>le résultat métier</returns>
    public BusinessResult ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd)
    {
      // Synchronous migration; the overload with a report identifier goes through the one-way
      // service and returns nothing.
      return ServiceProviderHelper<IMigrationBddService>.Instance.ExecuteMigration(schemaMigrationBdd);
    }

    /// <summary>
    /// Reset set erreur migration
    /// </summary>
    public void ResetSetErreurMigration()
    {
      ServiceProviderHelper<IMigrationBddService>.Instance.ResetSetErreurMigration();
    }

    /// <summary>
    /// Lance une migration
    /// </summary>
    /// <param name="schemaMigrationBdd">le schéma de données à migrer</param>
    /// <param name="idRapportTraitement">L'identifiant du rapport de traitement</param>
    public void ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd, Guid idRapportTraitement)
    {
      // One-way call: errors are not returned here; track them with DonneEtatMigration and the
      // report identifier.
      ServiceProviderHelper<IMigrationBddExecuteOneWayService>.Instance.ExecuteMigration(schemaMigrationBdd, idRapportTraitement);
    }
    
    /// <summary>
    /// Lance les traitements de Pré/Post Migration
    /// </summary>
    /// <param name="typeTraitements">le type de traitement</param>
    /// <param name="radicauxApplications">les radicaux applications à charger</param>
    /// <param name="idRapportTraitement">L'identifant du rapport de traitement</param>
    public void ExecutePrePostTraitements(PrePostTraitements typeTraitements, IEnumerable<string> radicauxApplications, Guid idRapportTraitement)
    {
      // Pre or post treatments run for each given application radical and are reported under the
      // same identifier.
      ServiceProviderHelper<IMigrationBddService>.Instance.ExecutePrePostTraitements(typeTraitements, radicauxApplications, idRapportTraitement);
    }

  /// <summary>
  /// Donne l'état de la migration
  /// </summary>
  /// 
  /// <param name="idTraitement">identifiant du traitement</param>
  /// <returns>L'état du traitement</returns>
    public BusinessResult<TreatmentState> DonneEtatMigration(Guid idTraitement)
    {
      return ServiceProviderHelper<IMigrationBddService>.Instance.DonneEtatMigration(idTraitement);
    }
    /// <summary>
    /// Donne la version actuelle du schéma
    /// </summary>
    /// <param name="nomBaseLogiqueSql">nom de la base</param>
    /// <param name="nomSchema">nom du schéma</param>
    /// <returns>la version</returns>
    public BusinessResult<Version> DonneVersionActuelleSchema(string nomBaseLogiqueSql, string nomSchema)
    {
      return ServiceProviderHelper<IMigrationBddService>.Instance.DonneVersionActuelleSchema(nomBaseLogiqueSql, nomSchema);
    }

    /// <summary>
    /// Donne la version actuelle du schéma sans verrous au moment de la lecture
    /// </summary>
    /// <param name="nomSchema">nom du schéma</param>
    /// <returns>la version</returns>
    public BusinessResult<Version> DonneVersionActuelleSchemaNOLOCK(string nomSchema)
    {
      // NOLOCK variants read without waiting on locks, so values can be uncommitted during a
      // migration.
      return ServiceProviderHelper<IMigrationBddService>.Instance.DonneVersionActuelleSchemaNOLOCK(nomSchema);
    }

    /// <summary>
    /// Positionne l'erreur de migration sur le schéma.
    /// </summary>
    /// <param name="nomSchema">nom du schéma</param>
    /// <param name="erreurMigration">Valeur boolean</param>
    public void SetErreurMigration(string nomSchema, bool erreurMigration)
    {
      ServiceProviderHelper<IMigrationBddService>.Instance.SetErreurMigration(nomSchema, erreurMigration);
    }

    /// <summary>
    /// Retourne  l'erreur de migration sur le schéma.
    /// </summary>
    /// <param name="nomSchema">nom du schéma</param>
    /// <returns>Valeur boolean</returns>
    public BusinessResult<bool> GetErreurMigrationNOLOCK(string nomSchema)
    {
      return ServiceProviderHelper<IMigrationBddService>.Instance.GetErreurMigrationNOLOCK(nomSchema);
    }

    /// <summary>
    /// Prépare une migration
    /// </summary>
    /// <param name="nomBaseLogique">nom de la base logique</param>
    /// <returns>Le résultat métier du service</returns>
    public BusinessResult PrepareMigration(string nomBaseLogique = null)
    {
      // A null logical base name is passed through to the service as is.
      return ServiceProviderHelper<IMigrationBddService>.Instance.PrepareMigration(nomBaseLogique);
    }

    /// <summary>
    /// Changer l'option RCSI
    /// </summary>
    /// <param name="modeRCSI">ON / OFF</param>
    /// <param name="nomBaseLogique">nom de la base logique</param>
    public void ChangeRCSIMode(string modeRCSI, string nomBaseLogique)
    {
      // The mode string goes to the service unchecked; the summary lists ON and OFF.
      ServiceProviderHelper<IMigrationBddService>.Instance.ChangeRCSIMode(modeRCSI, nomBaseLogique);
    }

    /// <summary>
    /// Changer l'option LOCK_ESCALATION
    /// </summary>
    /// <param name="modeLockEscalation">TABLE/DISABLE</param>
    /// <param name="nomBaseLogique">nom de la base logique</param>
    public void ChangeLockEscalationMode(string modeLockEscalation, string nomBaseLogique)
    {
      // Expected values are TABLE or DISABLE, passed to the service unchecked.
      ServiceProviderHelper<IMigrationBddService>.Instance.ChangeLockEscalationMode(modeLockEscalation, nomBaseLogique);
    }

    /// <summary>
    /// Indique si le contexte est un contexte Compta GIGC.
    /// </summary>
    /// <returns>Valeur boolean</returns>
    public bool EstContexteComptaGIGC() 
    {
      return ServiceProviderHelper<IMigrationBddService>.Instance.EstContexteComptaGIGC();
    }
  }
}

using System.Collections.Generic;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
  /// <summary>
  /// Fournisseur de données de migration des schémas communs au SIP  et CFGIP
  /// </summary>
  public class FournisseurDonneesMigrationCFGIP : FournisseurDonneesMigrationCFGIPBase
  {
    /// <summary>
    /// Donne les versions actuelles des schémas de données
    /// </summary>
    /// <returns>Les dictionnaires des versions des schémas de données</returns>
    protected override Dictionary<string, System.Version> DonneVersionsActuellesSchemasInterne()
    {
      // An empty base name is sent, so the server picks the base whose schema versions are
      // returned.
      return ServiceProviderHelper<IMigrationBddService>.Instance.DonneVersionSchemas(string.Empty);
    }

  }
}

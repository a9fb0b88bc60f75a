using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Echanges.Enumerations;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Côté base de données d'un échange avec le prestataire : la version des données et le stockage des fichiers rejetés.
  /// </summary>
  [DataContract]
  public class FournisseurSupportSQLDonneesEchangePrest : IVersionProvider
  {
    [DataMember]
    public Version Version { get; private set; }

    /// <summary>
    /// Où sont rangés les fichiers rejetés par l'échange.
    /// </summary>
    [DataMember]
    public TypeStockageFichierRejet TypeStockageFichierRejet { get; private set; }

    public FournisseurSupportSQLDonneesEchangePrest(Version version, TypeStockageFichierRejet typeStockageFichierRejet)
    {
      Version = version;
      TypeStockageFichierRejet = typeStockageFichierRejet;
    }
  }
}

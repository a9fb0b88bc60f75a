using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Contexte de l'intégration d'un fichier au format V13 dans le dossier.
  /// </summary>
  [DataContract]
  public class ContexteFichierFormatV13VersSQLEchangePrest : DataTransferContextBase<FournisseurSupportFichierDonneesEchangePrest, FournisseurSupportSQLDonneesEchangePrest, DefinitionFormatV13EchangePrest>
  {
    public ContexteFichierFormatV13VersSQLEchangePrest(FournisseurSupportFichierDonneesEchangePrest source, FournisseurSupportSQLDonneesEchangePrest destination) : base(source, destination)
    {
    }

    /// <summary>
    /// Le transfert ne peut être lancé que lorsque sa définition est renseignée.
    /// </summary>
    protected override bool CheckContext()
    {
      return Definition != null;
    }
  }
}

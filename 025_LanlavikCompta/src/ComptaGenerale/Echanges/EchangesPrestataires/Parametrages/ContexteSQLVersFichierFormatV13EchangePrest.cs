using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Contexte de l'extraction des données du dossier vers un fichier au format V13.
  /// </summary>
  [DataContract]
  public class ContexteSQLVersFichierFormatV13EchangePrest : DataTransferContextBase<FournisseurSupportSQLDonneesEchangePrest, FournisseurSupportFichierDonneesEchangePrest, DefinitionFormatV13EchangePrest>
  {
    public ContexteSQLVersFichierFormatV13EchangePrest(FournisseurSupportSQLDonneesEchangePrest source, FournisseurSupportFichierDonneesEchangePrest destination) : base(source, destination)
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

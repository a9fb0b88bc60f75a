using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Contexte de l'extraction des données du dossier vers un fichier au format COFTW.
  /// </summary>
  [DataContract]
  public class ContexteSQLVersFichierFormatCOFTWEchangePrest : DataTransferContextBase<FournisseurSupportSQLDonneesEchangePrest, FournisseurSupportFichierDonneesEchangePrest, DefinitionFormatCOFTWEchangePrest>
  {
    public ContexteSQLVersFichierFormatCOFTWEchangePrest(FournisseurSupportSQLDonneesEchangePrest source, FournisseurSupportFichierDonneesEchangePrest destination) : base(source, destination)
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

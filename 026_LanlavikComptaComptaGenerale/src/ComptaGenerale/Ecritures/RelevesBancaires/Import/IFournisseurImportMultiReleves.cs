namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
  /// <summary>
  /// Fournisseur des données de l'import d'un fichier contenant plusieurs relevés bancaires,
  /// chacun pouvant être associé à un compte bancaire différent.
  /// </summary>
  public interface IFournisseurImportMultiReleves : IFournisseurImportRelevesbancaireCommun
  {
  }
}

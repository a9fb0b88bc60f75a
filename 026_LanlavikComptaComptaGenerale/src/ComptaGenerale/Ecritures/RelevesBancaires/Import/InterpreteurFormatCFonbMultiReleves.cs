namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
  /// <summary>
  /// Interpréteur du format Cfonb pour un fichier contenant plusieurs relevés bancaires.
  /// </summary>
  public class InterpreteurFormatCFonbMultiReleves : InterpreteurFormatCfonb
  {
    private readonly IFournisseurImportMultiReleves _fournisseur;

    /// <summary>
    /// Initialise l'interpréteur avec le fournisseur des données de l'import.
    /// </summary>
    /// <param name="fournisseur">Le fournisseur des données de l'import</param>
    public InterpreteurFormatCFonbMultiReleves(IFournisseurImportMultiReleves fournisseur)
    {
      _fournisseur = fournisseur;
    }

    /// <summary>
    /// Ressource qui décrit l'erreur quand le format du fichier n'est pas reconnu :
    /// celle des fichiers à plusieurs relevés.
    /// </summary>
    protected override string RessourceFormatFichierIncorrect
    {
      get { return RessourceFormatFichierIncorrectMultiReleves; }
    }
  }
}

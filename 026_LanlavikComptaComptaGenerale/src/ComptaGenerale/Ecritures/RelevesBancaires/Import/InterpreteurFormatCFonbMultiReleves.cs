namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
  /// <summary>
  /// Interpréteur du format Cfonb pour un fichier contenant plusieurs relevés bancaires.
  /// </summary>
  public class InterpreteurFormatCFonbMultiReleves : InterpreteurFormatCfonb
  {
    /// <summary>
    /// Initialise l'interpréteur pour le fournisseur des données de l'import ; le format Cfonb
    /// se lit sans lui : il n'en demande rien.
    /// </summary>
    /// <param name="fournisseur">Le fournisseur des données de l'import</param>
    public InterpreteurFormatCFonbMultiReleves(IFournisseurImportMultiReleves fournisseur)
    {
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

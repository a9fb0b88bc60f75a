namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Ligne du fichier COFTW
  /// </summary>
  public class LigneFichierCOFTW
  {
    /// <summary>
    /// Index de la ligne (commence à 0)
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// La ligne extraite
    /// </summary>
    public string Contenu { get; set; }
  }
}

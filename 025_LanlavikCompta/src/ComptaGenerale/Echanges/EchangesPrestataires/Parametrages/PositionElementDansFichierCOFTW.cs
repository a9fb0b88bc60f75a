namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Positon d'un élément dans le fichier COFTW
  /// </summary>
  public class PositionElementDansFichierCOFTW
  {
    /// <summary>
    /// Index de la première ligne extraite
    /// </summary>
    public int IndexDebut { get; set; }

    /// <summary>
    /// Index de la dernière ligne extraite
    /// </summary>
    public int IndexFin { get; set; }
  }
}

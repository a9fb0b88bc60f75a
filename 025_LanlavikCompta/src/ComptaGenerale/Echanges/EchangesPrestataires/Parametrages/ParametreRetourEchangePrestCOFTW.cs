namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Description résumée de ParametreRetourEchangePrestCOFTW.
  /// </summary>   
  public class ParametreRetourEchangePrestCOFTW : ParametreRetourEchangePrest
  {
    /// <summary>
    /// Ligne de rejet à envoyer
    /// </summary> 
    public string[] LignesRejet { get; set; }           
  }  
}

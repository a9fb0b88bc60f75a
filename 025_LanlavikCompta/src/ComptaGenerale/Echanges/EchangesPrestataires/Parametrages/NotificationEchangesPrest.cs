using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Description résumée de NotificationEchangesPrest.
  /// </summary>
  public class NotificationEchangesPrest : NotificationEchange
  {
    /// <summary>
    /// Détail des rapports à afficher
    /// </summary>
    public DetailRapportConcept DetailRapportConcept { get; set; }

    /// <summary>
    /// Permet de savoir si on est en multi exocice dans le cadre d'un envoi en WWZ
    /// </summary>
    public bool EstMultiExoFormatWWZ { get; set; }
  }
}

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
  /// <summary>
  /// Tells whether matched or cleared movements exist outside the current selection.
  /// </summary>
  public class ListeMouvementSelectionneLettrePointeId
  {
    /// <summary>
    /// Lettrage du mouvement
    /// </summary>
    public bool ExisteMvtLettreHorsSelection { get; set; }

    ///<summary>
    /// Pointage du mouvement
    /// </summary>
    public bool ExisteMvtPointeHorsSelection { get; set; }

  }

}

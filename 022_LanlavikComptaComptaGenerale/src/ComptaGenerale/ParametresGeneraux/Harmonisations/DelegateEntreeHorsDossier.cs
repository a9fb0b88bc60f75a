using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
  /// <summary>
  /// Signature de la méthode corrsepondant à l'activation d'une entrée de l'application
  /// </summary>
  /// <returns>résultat du test</returns>
  /// <relation type="templateHeader" />
  /// <relation type="derive" idRef="11118335" />
  public delegate Lanlavik.Data.BusinessResult DelegateEntreeHorsDossier();
}

using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisation
{
  /// <summary>
  /// Règles métier associées à la classe CaracteristiquesImmo
  /// </summary>
  public class CaracteristiquesImmoRules
  {
  }
}

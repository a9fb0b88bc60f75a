using System;

namespace Lanlavik.Windows.Data
{
  /// <summary>
  /// Marque une vue dont le code de liaison aux données est écrit à la main, et non produit par le générateur de vues.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
  public sealed class LanlavikManualDatabindingCodeAttribute : Attribute
  {
  }
}

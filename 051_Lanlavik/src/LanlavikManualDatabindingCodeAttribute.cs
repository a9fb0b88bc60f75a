using System;

namespace Lanlavik
{
    /// <summary>
    /// Attribut qui marque une classe de vue dont le code de liaison de données est écrit à la main, et non produit par le générateur de code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class LanlavikManualDatabindingCodeAttribute : Attribute
    {
    }
}

using System;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Marque un constructeur ou une méthode d'adaptateur de service dont l'appel est tracé seul.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, Inherited = false)]
    public sealed class IWSingleMethodToDumpAttribute : Attribute
    {
    }
}

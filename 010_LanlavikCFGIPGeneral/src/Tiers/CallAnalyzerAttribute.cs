using System;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Marque une classe ou une méthode d'adaptateur de service dont les appels sont analysés.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method, Inherited = false)]
    public sealed class CallAnalyzerAttribute : Attribute
    {
    }
}

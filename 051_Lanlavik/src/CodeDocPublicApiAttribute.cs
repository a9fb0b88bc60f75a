using System;

namespace Lanlavik
{
    /// <summary>
    /// Attribut qui marque une classe ou un membre comme faisant partie de l'API publique documentée.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
    public sealed class CodeDocPublicApiAttribute : Attribute
    {
    }
}

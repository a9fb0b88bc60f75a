using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Attribut marquant une classe ou un membre comme faisant partie de l'API publique documentée.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = false)]
    public sealed class CodeDocPublicApiAttribute : Attribute
    {
    }
}

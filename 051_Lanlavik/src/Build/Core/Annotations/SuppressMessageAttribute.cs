using System;
using System.Diagnostics;

namespace Lanlavik.Build.Core.Annotations
{
    /// <summary>
    /// Supprime, pour l'analyse du code source, le signalement d'une règle sur l'élément marqué.
    /// </summary>
    [Conditional("CODE_ANALYSIS")]
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class SuppressMessageAttribute : Attribute
    {
        public SuppressMessageAttribute(string category, string checkId)
        {
            Category = category;
            CheckId = checkId;
        }

        /// <summary>
        /// Catégorie de la règle.
        /// </summary>
        public string Category { get; private set; }

        /// <summary>
        /// Identifiant de la règle.
        /// </summary>
        public string CheckId { get; private set; }

        /// <summary>
        /// Justification de la suppression.
        /// </summary>
        public string Justification { get; set; }
    }
}

#region Usings

using System;

#endregion

namespace Lanlavik.ComponentModel
{
    /// <summary> 
    /// Identifie une IobjectDescription dans le contexte de la classe TAncestorObject dans la classe decorée 
    /// </summary>
    /// <remarks>permet de rapprocher la IobjectDescription de la classe dans la laquelle elle se trouve</remarks>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RefObjectDescriptionAttribute : Attribute
    {
        /// <summary>
        /// RegisterType uses this as the key in RefObjectDescriptionEx; types sharing an Id
        /// overwrite the same reference's translation.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Indique si cette description est celle par défaut pour le type associé dans son object Context.
        /// </summary>
        public bool Default { get; set; }
    }
}

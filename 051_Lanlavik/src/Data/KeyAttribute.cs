using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Marque une propriété comme membre de la clé d'une entité. Sans usage, la propriété fait partie
    /// de la clé primaire lue par <see cref="EntityKey"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute()
        {
        }

        public KeyAttribute(KeyUsage usage)
        {
            Usage = usage;
        }

        /// <summary>
        /// Usage de la clé ; null pour la clé primaire.
        /// </summary>
        public KeyUsage? Usage { get; private set; }
    }
}

using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Décrit la liaison d'une propriété de vue en modification.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class ModifyBindingAttribute : Attribute
    {
        /// <summary>
        /// Initialise l'attribut.
        /// </summary>
        public ModifyBindingAttribute()
        {
        }

        /// <summary>
        /// Initialise l'attribut avec la nature de la liaison.
        /// </summary>
        /// <param name="bindingType">Nature de la liaison</param>
        public ModifyBindingAttribute(ModifyBindingType bindingType)
        {
            this.BindingType = bindingType;
        }

        /// <summary>
        /// Nature de la liaison
        /// </summary>
        public ModifyBindingType BindingType { get; private set; }

        /// <summary>
        /// La propriété peut être modifiée
        /// </summary>
        public bool CanModify { get; set; } = true;

        /// <summary>
        /// Visibilité de la propriété en modification
        /// </summary>
        public ModifyBindingType Visible { get; set; }
    }
}

using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Décrit la liaison d'une propriété de vue en création.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class CreateBindingAttribute : Attribute
    {
        /// <summary>
        /// Initialise l'attribut avec la nature de la liaison.
        /// </summary>
        /// <param name="bindingType">Nature de la liaison</param>
        public CreateBindingAttribute(CreateBindingType bindingType)
        {
            this.BindingType = bindingType;
        }

        /// <summary>
        /// Nature de la liaison
        /// </summary>
        public CreateBindingType BindingType { get; private set; }
    }
}

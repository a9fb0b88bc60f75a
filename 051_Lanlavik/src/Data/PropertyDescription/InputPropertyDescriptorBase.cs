using System;

namespace Lanlavik.Data.PropertyDescription
{
    /// <summary>
    /// Base des descriptions de propriétés saisissables : le type qui porte la propriété, son nom et
    /// le type de sa valeur.
    /// </summary>
    public abstract class InputPropertyDescriptorBase : IInputPropertyDescriptor
    {
        private readonly Type _ownerType;
        private readonly string _name;
        private readonly Type _propertyType;

        protected InputPropertyDescriptorBase(Type ownerType, string name, Type propertyType)
        {
            if (ownerType == null)
            {
                throw new ArgumentNullException("ownerType");
            }
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            _ownerType = ownerType;
            _name = name;
            _propertyType = propertyType;
        }

        /// <summary>
        /// Description sans nom : la propriété n'est connue que par l'instance qui la décrit.
        /// </summary>
        protected InputPropertyDescriptorBase(Type ownerType, Type propertyType)
        {
            if (ownerType == null)
            {
                throw new ArgumentNullException("ownerType");
            }

            _ownerType = ownerType;
            _propertyType = propertyType;
        }

        /// <summary>
        /// Type qui porte la propriété décrite.
        /// </summary>
        public Type OwnerType
        {
            get { return _ownerType; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Type de la valeur de la propriété.
        /// </summary>
        public Type PropertyType
        {
            get { return _propertyType; }
        }

        public override string ToString()
        {
            return _ownerType.Name + "." + _name;
        }
    }
}

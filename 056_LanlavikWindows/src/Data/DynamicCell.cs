using Lanlavik.Data;
using System;
using System.Reflection;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Cette classe permet de récupérer ou bien simplement d'assigner une valeur dans une propriété spécifique.
    /// </summary>
    public class DynamicCell : DynamicCellBase<IEditableObject>
    {
        private PropertyInfo _propertyInfoSource;
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="referenceObject">Permet d'obtenir l'objet sur lequel les interrogations sont réalisées.</param>
        /// <param name="propertyPath"> Le nom de la propriété du référence object. (Peut passer par plusieurs niveaux)</param>
        /// <param name="cellType">Le type de la cellule.</param>
        public DynamicCell(IEditableObject referenceObject, string propertyPath, DynamicDataType cellType)
            : base(referenceObject, cellType)
        {
            // Each path segment but the last is walked, so for "A.B.C" the owner of C becomes the
            // reference object and C is the cell property.
            object referenceObjectCurrent = referenceObject;
            PropertyInfo info = null;
            string[] splittedPath = propertyPath.Split('.');
            for (int i = 0; i < splittedPath.Length; i++)
            {
                string pathPart = splittedPath[i];
                // An unknown segment leaves info null, and the following GetValue or Name access
                // throws.
                info = referenceObjectCurrent.GetType().GetProperty(pathPart);
                if (i < splittedPath.Length - 1)
                {
                    // A null intermediate value makes the next GetType call throw.
                    referenceObjectCurrent = info.GetValue(referenceObjectCurrent, null);
                }
            }
            _propertyInfoSource = info;
            this.PropertyName = info.Name;
            // The cast fails unless the last owner in the path also implements IEditableObject.
            this.ReferenceObject = (IEditableObject)referenceObjectCurrent;
        }

        /// <summary>
        /// Permet d'obtenir la valeur de la propriété.
        /// <seealso cref="DynamicCellBase.GetValue"/>
        /// </summary>
        /// <returns>La valeur de la propriété spécifiée dans le constructeur.</returns>
        protected override object GetValue()
        {
            return _propertyInfoSource.GetValue(ReferenceObject, null);
        }
        /// <summary>
        /// Permet d'assigner la valeur à la propriété.
        /// <seealso cref="DynamicCellBase.SetValue"/>
        /// </summary>
        /// <param name="value">valeur à assigner.</param>
        protected override void SetValue(object value)
        {
            _propertyInfoSource.SetValue(ReferenceObject, value, null);
        }

        /// <summary>
        /// Permet d'avoir le nom de la propriété source de la cellule.
        /// </summary>
        protected override string GetValuePropertyName()
        {
            return _propertyInfoSource.Name;

        }

        /// <summary>
        /// Permet d'obtenir si la valeur de la cellule accepte null par défaut.
        /// </summary>
        protected override bool? GetDefaultIsNullable()
        {
            PropertyDescription.InputPropertyDescriptor pd;
            // Descriptor metadata takes priority over what the CLR type implies.
            InputPropertyDescriptor.TryGetPropertyDescriptor(this.ReferenceObject, _propertyInfoSource.Name, out pd);
            if (pd != null && pd is IValuePropertyDescriptor)
                return ((IValuePropertyDescriptor)pd).IsNullable;
            else if (_propertyInfoSource != null)
                return this._propertyInfoSource.PropertyType.IsClass || (this._propertyInfoSource.PropertyType.IsGenericType && this._propertyInfoSource.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>));
            else return base.GetDefaultIsNullable();
        }
    }
}

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Cellule dynamique d'une ligne : sa valeur, son type, ses droits et l'objet de référence qui la porte.
    /// </summary>
    public interface IDynamicCellBase
    {
        /// <summary>
        /// Objet de référence qui porte la cellule.
        /// </summary>
        object ReferenceObject { get; }

        /// <summary>
        /// Nom de la propriété de l'objet de référence qui porte la valeur.
        /// </summary>
        string GetValuePropertyName();

        /// <summary>
        /// Descripteur de la valeur de la cellule.
        /// </summary>
        DynamicCellPropertyDescriptor Property { get; }

        /// <summary>
        /// Descripteur du droit propre à la cellule.
        /// </summary>
        DynamicCellOverrideRightTypePropertyDescriptor CellOverrideRightTypeProperty { get; }

        /// <summary>
        /// Valeur de la cellule.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Titre de la cellule.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Type de données de la cellule.
        /// </summary>
        DynamicDataType CellType { get; }

        /// <summary>
        /// Droit propre à la cellule.
        /// </summary>
        RightType DynamicCellOverrideRightType { get; set; }

        /// <summary>
        /// Indique si la cellule est en lecture seule.
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// Indique si la valeur peut être vide.
        /// </summary>
        bool IsNullable { get; }

        /// <summary>
        /// Nom de la propriété liée de la cellule.
        /// </summary>
        string BindingPropertyName { get; }
    }
}

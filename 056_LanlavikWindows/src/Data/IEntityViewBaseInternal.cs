using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Partie interne d'une vue d'entité : la propriété de sélection.
    /// </summary>
    internal interface IEntityViewBaseInternal : IEntityViewBase, ISelectableObject
    {
        /// <summary>
        /// Description de la propriété de sélection de la vue.
        /// </summary>
        IUpdatablePropertyDescriptorInternal<bool> IsSelectedProperty { get; }

        /// <summary>
        /// Indique si la vue est sélectionnée (celle de la vue d'entité et de l'objet sélectionnable).
        /// </summary>
        new bool IsSelected { get; set; }
    }
}

using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Propriété d'une liste de valeurs primitives, prévenue par la liste affichée quand l'une de ses
    /// valeurs change.
    /// </summary>
    /// <typeparam name="TPrimitive">Type des valeurs de la liste.</typeparam>
    internal interface IEntityListPrimitivePropertyInternal<TPrimitive>
    {
        /// <summary>
        /// Appelée avant le changement d'une valeur de la liste ; le changement peut être annulé.
        /// </summary>
        void OnItemChanging(ListPrimitiveView<TPrimitive> sender, UpdatablePropertyChangingEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs);

        /// <summary>
        /// Appelée après le changement d'une valeur de la liste.
        /// </summary>
        void OnItemChanged(ListPrimitiveView<TPrimitive> sender, UpdatablePropertyChangedEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs);
    }
}

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Objet dont l'évènement de pré-édition peut être suspendu pendant un ajout.
    /// </summary>
    internal interface IPreviewEditForAddingObject
    {
        /// <summary>
        /// Suspend l'évènement de pré-édition.
        /// </summary>
        void DisableRoutedEventPreviewEdit();

        /// <summary>
        /// Rétablit l'évènement de pré-édition.
        /// </summary>
        void EnableRoutedEventPreviewEdit();
    }
}

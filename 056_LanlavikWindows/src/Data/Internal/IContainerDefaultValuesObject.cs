using Lanlavik.Data;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Conteneur prévenu quand la vue qu'il présente est remplacée.
    /// </summary>
    public interface IContainerDefaultValuesObject
    {
        /// <summary>
        /// Appelée quand la vue présentée est remplacée.
        /// </summary>
        void ViewChanged(OwnedEditableObjectBase view);
    }
}

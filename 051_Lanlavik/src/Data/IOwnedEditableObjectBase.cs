using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet éditable rattaché à un propriétaire.
    /// </summary>
    public interface IOwnedEditableObjectBase : IEditableObject, IOwnedBindableObjectBase
    {
        /// <summary>
        /// Diffère le rafraîchissement jusqu'à la libération de l'objet rendu.
        /// </summary>
        IDisposable DeferRefresh();
    }
}

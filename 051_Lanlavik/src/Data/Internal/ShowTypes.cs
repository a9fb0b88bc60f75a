namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Manière dont une violation est rendue à l'écran.
    /// </summary>
    public enum ShowTypes
    {
        /// <summary>
        /// Le message est affiché à l'utilisateur.
        /// </summary>
        Message,

        /// <summary>
        /// Le contrôle d'édition signale lui-même la violation.
        /// </summary>
        NotifyInplaceEdit,

        /// <summary>
        /// Seul le champ est marqué, sans message.
        /// </summary>
        HideInUI
    }
}

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Greffon de recherche attaché à un type de contrôle donné.
    /// </summary>
    /// <typeparam name="TControl">Type du contrôle.</typeparam>
    public interface IQueryPlugin<TControl>
    {
        /// <summary>
        /// Attache le greffon au contrôle.
        /// </summary>
        void AttachControl(TControl control);

        /// <summary>
        /// Détache le greffon du contrôle.
        /// </summary>
        void DetachControl(TControl control);
    }
}

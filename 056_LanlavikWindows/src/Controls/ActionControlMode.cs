namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Présentation des actions d'un <see cref="ActionControl"/>.
    /// </summary>
    public enum ActionControlMode
    {
        /// <summary>
        /// Arborescence des actions et de leurs sous-actions.
        /// </summary>
        TreeView
    }
}

namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    /// <summary>
    /// Entité du visualiseur de documents
    /// </summary>
    public class ViewerEntity
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewerEntity()
        {
        }
        #endregion
    }
}

namespace Lanlavik.Windows.Rights
{
    using System.Windows;

    using Lanlavik.Rights;

    /// <summary>
	/// Handled event for IComponentFunction
	/// </summary>
	/// <param name="sender">sender indentifier</param>
	/// <param name="e">event description</param>
	public delegate void RoutedRightTypeEventHandler(object sender, RightTypeEventArgs e);

    /// <summary>
    /// IComponentFunction
    /// </summary>
    public interface IComponentFunction
    {
        #region methods

        /// <summary>
		/// Permet de restaurer le comportement visuel par défaut d'un controle au vu de son état, il s'agit de la visibilité notament
		/// </summary>
		void SetDefaultState();

        /// <summary>
		/// Called when [updated visual rights].
		/// </summary>
		/// <param name="rightType">Type of the right.</param>
		void UpdatedVisualRights(RightType rightType);

        /// <summary>
		/// Gets or sets the visibility.
		/// </summary>
		/// <value>The visibility.</value>
		Visibility Visibility {get; set;}

        #endregion
	}
}

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Gestionnaire de l'évènement <see cref="ExtendedTabControl.SelectionChanging"/>.
    /// </summary>
    public delegate void SelectionChangingEventHandler(object sender, SelectionChangingEventArgs e);
}

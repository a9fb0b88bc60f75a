namespace Lanlavik.Windows
{
    /// <summary>
    /// Gestionnaire de l'évènement <see cref="DebugInjector.IntranetConnectedDetector"/> : renseigne
    /// <see cref="IsIntranetConnectedEventArgs.IsConnected"/>.
    /// </summary>
    /// <param name="sender">Source de l'évènement.</param>
    /// <param name="e">Arguments de l'évènement.</param>
    public delegate void IsIntranetConnectedEventHandler(object sender, IsIntranetConnectedEventArgs e);
}

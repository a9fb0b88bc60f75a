namespace Lanlavik.Windows
{
    /// <summary>
    /// Gestionnaire de l'évènement <see cref="UIFocusManager.AfterTabFocusChangingEvent"/>, déclenché après le changement de
    /// focus par la touche Tab.
    /// </summary>
    /// <param name="sender">Contrôle qui déclenche l'évènement.</param>
    /// <param name="e">Arguments de l'évènement.</param>
    public delegate void AfterTabFocusChangingEventHandler(object sender, FocusChangingEventArgs e);
}

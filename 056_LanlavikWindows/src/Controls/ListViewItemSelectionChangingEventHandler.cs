namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Représente la méthode qui gère l'événement SelectionChanging d'une ExtendedListView.
    /// </summary>
    /// <param name="sender">La liste émettrice.</param>
    /// <param name="e">Les éléments retirés et ajoutés à la sélection ; Cancel annule le changement.</param>
    public delegate void ListViewItemSelectionChangingEventHandler(object sender, ListViewItemSelectionChangingEventArgs e);
}

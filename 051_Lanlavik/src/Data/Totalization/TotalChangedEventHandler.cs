namespace Lanlavik.Data.Totalization
{
    /// <summary>
    /// Gestionnaire du changement d'un total.
    /// </summary>
    public delegate void TotalChangedEventHandler(object sender, TotalChangedEventArgs e);
}

namespace Lanlavik
{
    /// <summary>
    /// Gestionnaire d'un changement de valeur décrit par <see cref="ValueChangedEventArgs"/>.
    /// </summary>
    public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
}

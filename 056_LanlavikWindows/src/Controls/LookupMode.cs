namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode de prise de la valeur d'un lookup.
    /// </summary>
    public enum LookupMode
    {
        WrapImplicit
    }
}

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Origine d'une modification du texte d'un lookup.
    /// </summary>
    public enum LookupTextChangeTrigger
    {
        Unknow,
        User
    }
}

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode de conversion des dates d'un sélecteur de date.
    /// </summary>
    public enum DatePickerMode
    {
        None,
        Local,
        Utc
    }
}

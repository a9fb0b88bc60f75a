namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Prise en compte du décalage horaire d'un sélecteur de date.
    /// </summary>
    public enum DatePickerOffsetMode
    {
        WithoutOffset,
        WithOffset
    }
}

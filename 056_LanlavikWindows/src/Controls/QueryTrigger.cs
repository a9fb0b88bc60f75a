namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Déclencheur d'une recherche.
    /// </summary>
    public enum QueryTrigger
    {
        LostFocus,
        OptionChanged,
        ButtonClicked,
        OnActionButtonClick
    }
}

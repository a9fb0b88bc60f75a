namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode de filtrage des caractères saisis.
    /// </summary>
    public enum FilterCharMode
    {
        Authorized,
        Unauthorized,
        Accept,
        AcceptOnly,
        AllowFromList,
        AllowOnly,
        AllowedChars,
        AuthorizedChars,
        Default,
        Exclude,
        Filter,
        Forbidden,
        Ignore,
        Include,
        Inclusive,
        Keep,
        OnLoseFocus,
        Replace,
        Standard,
        Trim
    }
}

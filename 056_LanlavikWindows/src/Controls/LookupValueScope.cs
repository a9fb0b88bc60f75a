namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Portée des valeurs proposées par un lookup.
    /// </summary>
    public enum LookupValueScope
    {
        Global
    }
}

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode d'utilisation d'un contrôle à onglets.
    /// </summary>
    public enum FolderControlMode
    {
        Normal,
        InMfgSetup
    }
}

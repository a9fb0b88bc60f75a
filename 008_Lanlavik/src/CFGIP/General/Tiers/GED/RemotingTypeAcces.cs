namespace Lanlavik.CFGIP.General.Tiers.GED
{
    /// <summary>Type d'accès au serveur GED.</summary>
    public enum RemotingTypeAcces
    {
        /// <summary>
        /// Values are fixed numbers and may be stored or exchanged as such.
        /// </summary>
        Interne = 0,
        Externe = 1,
        /// <summary>
        /// Accès depuis le client .NET.
        /// </summary>
        CSharp = 2,
    }

    /// <summary>Version de la GED.</summary>
    public enum VersionGed
    {
        /// <summary>
        /// V2_01 has value 0, so it is the default value of the enum.
        /// </summary>
        V2_01 = 0,
        V2_20 = 1,
    }
}

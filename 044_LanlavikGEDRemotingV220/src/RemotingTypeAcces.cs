namespace Lanlavik.GED.Remoting.V2_20
{
    /// <summary>
    /// Types d'accès à @UIS/@UGS.
    /// </summary>
    public enum RemotingTypeAcces
    {
        /// <summary>
        /// Accès <i>interne</i>.
        /// </summary>
        Interne = 0,
        
        /// <summary>
        /// Accès <i>externe</i>..
        /// </summary>
        Externe = 1
    }
}

namespace Lanlavik.Platform
{
    /// <summary>
    /// Système d'exploitation Windows du poste.
    /// </summary>
    public enum OSEnum
    {
        /// <summary>
        /// Système non reconnu (autre version ou autre système que Windows).
        /// </summary>
        Unknown,
        /// <summary>
        /// Windows NT 4.
        /// </summary>
        WinNT,
        /// <summary>
        /// Windows 2000.
        /// </summary>
        W2K,
        /// <summary>
        /// Windows XP.
        /// </summary>
        WSXP,
        /// <summary>
        /// Windows Server 2003.
        /// </summary>
        W2K3,
        /// <summary>
        /// Windows Vista.
        /// </summary>
        WinVis,
        /// <summary>
        /// Windows Server 2008.
        /// </summary>
        WS2K8,
        /// <summary>
        /// Windows 7.
        /// </summary>
        Win7,
        /// <summary>
        /// Windows Server 2008 R2.
        /// </summary>
        WS2K8_3264,
        /// <summary>
        /// Windows 10 et suivants.
        /// </summary>
        Windows10,
    }
}

namespace Lanlavik.Windows
{
    /// <summary>
    /// Permet de récupérer la variable IsIntranetConnected envoyé à l'évenement IntranetConnectedDetector 
    /// </summary>
    public class IsIntranetConnectedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Variable envoyée vers l'event de détection du réseau intranet
        /// </summary>
        public bool IsConnected { get; set; }
    }
}

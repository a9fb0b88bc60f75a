namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo
{
    /// <summary>
    /// Type de communication par lequel une intégration est appelée ; son nom termine l'événement
    /// tracé.
    /// </summary>
    public enum TypeCommunication
    {
        /// <summary>
        /// Appel par l'API.
        /// </summary>
        API
    }
}

namespace Lanlavik.Progiciel.ServiceModel
{
    using Lanlavik.Diagnostics;

    /// <summary>
    /// Journal du poste client : les messages vont dans la trace Lanlavik.
    /// </summary>
    public static class ClientLogger
    {
        /// <summary>
        /// Trace un avertissement.
        /// </summary>
        /// <param name="message">Message de l'avertissement</param>
        public static void Warn(string message)
        {
            Trace.Write(message, TraceLevel.Warning);
        }
    }
}

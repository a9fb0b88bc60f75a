namespace Lanlavik.Logging
{
    /// <summary>
    /// Ne log rien du tout
    /// </summary>
    public sealed class PassiveLogger : ILogger
    {
        /// <summary>
        /// No log, no disposable resources.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// No log
        /// </summary>
        /// <param name="message">Le message à loguer</param>
        /// <param name="parameters">Liste des paramètres nécessaires au logging</param>
        public void Write(string message, params object[] parameters)
        {
        }
    }
}

namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// Application hébergée par un <see cref="RemotingManager"/>.
    /// </summary>
    public interface IRemotingApplication
    {
        /// <summary>
        /// Démarre l'application.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Arrête l'application.
        /// </summary>
        void Close();
    }
}

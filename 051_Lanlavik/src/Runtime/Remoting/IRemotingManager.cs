namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// Gestionnaire d'une application distante : il la charge avec une configuration et lui
    /// transmet le contexte des appels.
    /// </summary>
    public interface IRemotingManager
    {
        /// <summary>
        /// Recharge l'application avec la configuration <paramref name="configName"/>.
        /// </summary>
        void ChangeConfig(string configName);

        /// <summary>
        /// Transmet le contexte des appels à l'application.
        /// </summary>
        void SetRemotingContext(IRemotingContext remotingContext);

        /// <summary>
        /// Arrête l'application chargée.
        /// </summary>
        void UnloadCurrentConfig();
    }
}

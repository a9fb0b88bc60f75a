namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// Application distante qui reçoit le contexte des appels.
    /// </summary>
    public interface IOperationContextClient
    {
        /// <summary>
        /// Fixe le contexte des appels suivants.
        /// </summary>
        void SetRemotingContext(IRemotingContext value);
    }
}
